/*
 * Shows modal message boxes with fixed Czech captions and icons; the information and error boxes
 * offer only OK and return nothing, while the two question boxes return the pressed button
 * (Yes/No, or Yes/No/Cancel) for the caller to branch on.
 */
using System.Linq.Expressions;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace midetec.View
{
    static class Hlaska
    {
        public static void HlaskaInformation(string msg)
        {
            MessageBox.Show(msg, "Hlášení", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void HlaskaError(string msg)
        {
            MessageBox.Show(msg, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public static DialogResult HlaskaQuestion(string msg)
        {
            return MessageBox.Show(msg, "Opravdu", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult HlaskaQuestionThreeButtons(string msg)
        {
            return MessageBox.Show(msg, "Opravdu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
    }
}
