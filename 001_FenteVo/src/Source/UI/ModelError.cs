/*
 * Carries one validation error as a mutable record: the property concerned, the message and its
 * kind, copied from the constructor's arguments.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace FenteVo.Source.UI
{
    public class ModelError
    {
        public ModelError(string property, string message, ModelErrorType type)
        {
            this.PropertyName = property;
            this.ErrorMessage = message;
            this.Type = type;
        }
        public string PropertyName { get; set; }
        public string ErrorMessage { get; set; }
        public ModelErrorType Type { get; set; }
    }
}
