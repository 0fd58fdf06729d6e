/*
 * Hosts a FastReport designer control that fills the window, publicly reachable as
 * designerControl1.
 */
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 结算单模板设计（FastReport 设计器控件）
    /// </summary>
    public partial class PrintDesign : Form
    {
        public PrintDesign()
        {
            InitializeComponent();
        }
    }
}
