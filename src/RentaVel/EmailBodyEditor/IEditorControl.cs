/*
 * Editor control contract with text and its change event, text length, and font family and size
 * that can only be set.
 */
using System;

namespace RentaDor.RentaVel.EmailBodyEditor
{
    public interface IEditorControl
    {
        event EventHandler OnEditorTextChanged;
        string RalvidorText { get; set; }
        int TextLength { get; }
        string RalvidorFontFamily { set; }
        double RalvidorFontSize { set; }
    }
}
