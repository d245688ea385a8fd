/*
 * Supplies a fixed string, chosen by an enumeration value, for text substitution in UI data
 * storage. AssignedText resolves the chosen constant, where ApplicationName maps to Unity's
 * product name. SubstitutionIdentifier exposes the node's inherited identifier.
 */
using DallaVo.Localisation;
using System;
using UnityEngine;

namespace DallaVo.Ui
{
    public class UiDataStorageNodeConstantStringValue : UiDataStorageNodeEnumerationValue<UiDataStorageNodeConstantStringValue.ConstantValue>, IUiDataStorageTextSubstitution
    {
        public enum ConstantValue
        {
            ApplicationName,
        }

        #region Interface Properties

        public void Initialise(ILocalisationConverter localisationConverter)
        { }

        public string AssignedText
        {
            get
            {
                // Any enumeration value without a case throws, so each new ConstantValue member
                // needs a case here.
                switch (value)
                {
                    case ConstantValue.ApplicationName:
                        return Application.productName;
                    default:
                        throw new NotImplementedException(value + " is not yet supported");
                }
            }
        }

        public string SubstitutionIdentifier { get { return identifier; } }

        public string Format(string originalText)
        {
            // Constants need no formatting, so the text is returned unchanged.
            return originalText;
        }

        #endregion
    }
}
