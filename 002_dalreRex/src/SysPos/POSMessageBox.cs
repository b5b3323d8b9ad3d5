using System.Windows.Forms;

namespace POS.Controls
{
    /// <summary>
    /// The program's message box (MsgSor/MsgUyar): the text with an icon for its type.
    /// </summary>
    public static class POSMessageBox
    {
        public enum MessageType { Question, Error, Info, Warning }

        public static DialogResult Show(string Text, string Caption, MessageType Type, MessageBoxButtons Buttons)
        {
            MessageBoxIcon icon = Type == MessageType.Question ? MessageBoxIcon.Question : Type == MessageType.Error ? MessageBoxIcon.Error
                : Type == MessageType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
            return MessageBox.Show(Text, Caption, Buttons, icon);
        }
    }
}
