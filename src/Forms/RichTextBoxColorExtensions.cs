/*
 * Extends UIRichTextBox so text can be appended at the end in a chosen color and font, then
 * scrolled into view, with the selection color reset to the box's ForeColor afterwards.
 */
using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public static class RichTextBoxColorExtensions
    {

        /// <summary>

        /// 向RichTextBox添加文本，可设置颜色

        /// </summary>

        /// <param name="rtb">RichTextBox控件</param>

        /// <param name="text">要添加的文本</param>

        /// <param name="color">文本颜色</param>

        /// <param name="isNewLine">是否另起一行</param>

        public static void AppendText(this UIRichTextBox rtb, string text, Color color, Font font, bool isNewLine = false)
        {
            rtb.SuspendLayout();
            // 设置光标到最后，确保在现有文本末尾添加新文本
            rtb.SelectionStart = rtb.TextLength;
            // A zero-length selection at the end makes the color and font set below apply only to
            // the appended text, leaving existing text unchanged.
            rtb.SelectionLength = 0;
            // 设置颜色
            rtb.SelectionColor = color;

            rtb.SelectionFont = font;
            // 添加文本
            if (isNewLine)
            {
                // The line break goes after the text, so the next appended text starts on a new
                // line.
                rtb.AppendText(text + System.Environment.NewLine);
            }
            else
            {
                rtb.AppendText(text);
            }
            // 恢复默认颜色
            rtb.SelectionColor = rtb.ForeColor;
            // 滚动到最后
            rtb.ScrollToCaret();
            rtb.ResumeLayout();
        }

    }
}
