/*
 * Hosts a FastReport preview control that fills the window, publicly reachable as previewControl1.
 */
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 结算单打印预览（FastReport 预览控件）
    /// </summary>
    public partial class PrintPreview : Form
    {
        public PrintPreview()
        {
            InitializeComponent();
        }
    }
}
