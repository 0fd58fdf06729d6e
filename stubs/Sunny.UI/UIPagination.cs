// Stand-in for the SunnyUI pagination control (namespace Sunny.UI): written from this project's
// callers. It keeps TotalCount, PageSize and the active page (counted from 1), shows previous and
// next buttons with a page label, and raises PageChanged when the active page changes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIPagination : UserControl
    {
        public delegate void OnPageChangeEventHandler(object sender, object pagingSource, int pageIndex, int count);

        private readonly Button btnPrev = new Button { Text = "上一页", Width = 80 };
        private readonly Button btnNext = new Button { Text = "下一页", Width = 80 };
        private readonly Label lbPage = new Label { TextAlign = ContentAlignment.MiddleCenter, Width = 260 };
        private int totalCount;
        private int pageSize = 20;
        private int activePage = 1;

        /// <summary>
        /// Raised with the new page and PageSize; there is no paging source, so it is null.
        /// </summary>
        public event OnPageChangeEventHandler PageChanged;

        public UIPagination()
        {
            btnPrev.Click += (s, e) => ActivePage = activePage - 1;
            btnNext.Click += (s, e) => ActivePage = activePage + 1;
            Controls.Add(btnPrev);
            Controls.Add(lbPage);
            Controls.Add(btnNext);
            RefreshPager();
        }

        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public bool ShowText { get; set; }
        public bool ShowJumpButton { get; set; }
        public int PagerCount { get; set; }

        /// <summary>
        /// A new total (a new query) starts again on page 1 without raising PageChanged; the same
        /// total, set again by a page handler, keeps the active page.
        /// </summary>
        public int TotalCount
        {
            get { return totalCount; }
            set
            {
                if (value != totalCount)
                    activePage = 1;
                totalCount = Math.Max(0, value);
                RefreshPager();
            }
        }

        public int PageSize
        {
            get { return pageSize; }
            set
            {
                pageSize = Math.Max(1, value);
                activePage = Math.Min(activePage, Math.Max(1, PageCount));
                RefreshPager();
            }
        }

        private int PageCount
        {
            get { return (totalCount + pageSize - 1) / pageSize; }
        }

        /// <summary>
        /// Kept between 1 and the page count; a change raises PageChanged.
        /// </summary>
        public int ActivePage
        {
            get { return activePage; }
            set
            {
                value = Math.Max(1, Math.Min(value, PageCount));
                if (value == activePage)
                    return;
                activePage = value;
                RefreshPager();
                PageChanged?.Invoke(this, null, activePage, pageSize);
            }
        }

        private void RefreshPager()
        {
            lbPage.Text = string.Format("第 {0} / {1} 页，共 {2} 条", activePage, Math.Max(1, PageCount), totalCount);
            btnPrev.Enabled = activePage > 1;
            btnNext.Enabled = activePage < PageCount;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int height = ClientSize.Height - 4;
            int left = (ClientSize.Width - btnPrev.Width - lbPage.Width - btnNext.Width) / 2;
            btnPrev.SetBounds(left, 2, btnPrev.Width, height);
            lbPage.SetBounds(btnPrev.Right, 2, lbPage.Width, height);
            btnNext.SetBounds(lbPage.Right, 2, btnNext.Width, height);
        }
    }
}
