/*
 * Tests check that UI data storage nodes report their assigned value, apply and cancel overrides,
 * and expose text for substitution, and that a font group picks a font for a requested size. Each
 * node test builds a component on a fresh GameObject through Node, which fills the identifier and
 * value fields before the node is read. Text nodes are given a converter through Initialise before
 * their text is read.
 */
using System.Collections.Generic;
using DallaVo.Localisation;
using DallaVo.Ui;
using UnityEngine;
using Xunit;

namespace DallaVo.Tests
{
    /// <summary>
    /// The UI data nodes and the font group, loaded as Unity loads them: serialized fields filled first.
    /// </summary>
    public class UiDataTests
    {
        private class DictionaryConverter : ILocalisationConverter
        {
            public string Convert(string key)
            {
                // The table is built on every call, and its indexer throws KeyNotFoundException
                // for any key other than title or other, so an unexpected key fails the test.
                return new Dictionary<string, string> { { "title", "Hello" }, { "other", "Bonjour" } }[key];
            }
        }

        /// <summary>
        /// Value is taken as object so one helper serves integer, float, string, localisation and
        /// constant nodes, e.g. 7 for the score node.
        /// </summary>
        private static TNode Node<TNode>(string identifier, object value) where TNode : UiDataStorageNode, new()
        {
            TNode node = new GameObject().AddComponent<TNode>();
            UnityHost.SetSerializedField(node, "identifier", identifier);
            UnityHost.SetSerializedField(node, "value", value);

            return node;
        }

        [Fact]
        public void ValueNodeOverrideWinsAndCancelRestoresTheSerializedValue()
        {
            UiDataStorageNodeIntegerValue node = Node<UiDataStorageNodeIntegerValue>("score", 7);
            Assert.True(node.Assigned);
            Assert.Equal(7, node.AssignedValue);

            node.Override(9);
            Assert.Equal(9, node.AssignedValue);

            node.CancelOverride();
            Assert.Equal(7, node.AssignedValue);
        }

        [Fact]
        public void UnusedNodeIsAssignedOnlyWhileOverridden()
        {
            UiDataStorageNodeFloatValue node = Node<UiDataStorageNodeFloatValue>("scale", 1f);
            // Used is cleared after Node has set the value, so the node holds 1 yet reports
            // unassigned until an override is applied.
            UnityHost.SetSerializedField(node, "used", false);
            Assert.False(node.Assigned);

            node.Override(2f);
            Assert.True(node.Assigned);

            node.CancelOverride();
            Assert.False(node.Assigned);
        }

        [Fact]
        public void StringNodeSubstitutesItsText()
        {
            IUiDataStorageTextSubstitution node = Node<UiDataStorageNodeStringValue>("name", "Ann");
            node.Initialise(new DictionaryConverter());

            Assert.Equal("name", node.SubstitutionIdentifier);
            Assert.Equal("Ann", node.AssignedText);
            // The expected result equals the input, so Format is not expected to put Ann into the
            // {name} placeholder here.
            Assert.Equal("Hi {name}", node.Format("Hi {name}"));
        }

        [Fact]
        public void LocalisationNodeGivesTheLocalisedText()
        {
            IUiDataStorageTextSubstitution node = Node<UiDataStorageNodeLocalisationValue>("heading", new LocalisationString("title"));
            node.Initialise(new DictionaryConverter());

            Assert.Equal("heading", node.SubstitutionIdentifier);
            Assert.Equal("Hello", node.AssignedText);
        }

        [Fact]
        public void OverriddenLocalisationNodeReadsTheOverridesText()
        {
            UiDataStorageNodeLocalisationValue node = Node<UiDataStorageNodeLocalisationValue>("heading", new LocalisationString("title"));
            node.Initialise(new DictionaryConverter());
            // The override is initialised with its own converter, and the node's text comes from
            // it: other gives Bonjour, not the serialized title's Hello.
            LocalisationString other = new LocalisationString("other");
            other.Initialise(new DictionaryConverter());

            node.Override(other);

            Assert.Equal("Bonjour", node.AssignedText);
        }

        [Fact]
        public void ConstantNodeGivesTheApplicationName()
        {
            // Product name is global state, which is one reason test parallelization is disabled
            // for the assembly.
            Application.productName = "Dalla Game";
            IUiDataStorageTextSubstitution node = Node<UiDataStorageNodeConstantStringValue>(
                "app", UiDataStorageNodeConstantStringValue.ConstantValue.ApplicationName);

            Assert.Equal("app", node.SubstitutionIdentifier);
            Assert.Equal("Dalla Game", node.AssignedText);
        }

        /// <summary>
        /// The cases expect an exact match where one exists, otherwise the next larger font, e.g.
        /// 20 gives 24, and the largest font above the top size, e.g. 40 gives 36.
        /// </summary>
        [Theory]
        [InlineData(18, 18)]
        [InlineData(36, 36)]
        [InlineData(20, 24)]
        [InlineData(30, 36)]
        [InlineData(40, 36)]
        [InlineData(12, 12)]
        [InlineData(8, 12)]
        public void FontGroupGivesTheBestFontForASize(int size, int expectedFontSize)
        {
            FontGroup group = new FontGroup();
            // Fonts are given in ascending size order: 12, 18, 24, 36.
            UnityHost.SetSerializedField(group, "fontsBySize", new[]
            {
                new Font { fontSize = 12 }, new Font { fontSize = 18 }, new Font { fontSize = 24 }, new Font { fontSize = 36 },
            });

            Assert.Equal(expectedFontSize, group.GetBestFontForSize(size).fontSize);
        }
    }
}
