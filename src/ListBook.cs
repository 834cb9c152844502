/*
 * Lists the books that a where-clause selects as full-width buttons, and clicking one opens a
 * modal BookContent for that book's ID. The constructor only stores the clause, and OnLoad uses it
 * to fetch the list, so nothing is fetched until the window is shown.
 */
using System;
using System.Data;
using MeizuSDK.Presentation;
namespace Book
{
    class ListBook : WindowBase
    {
        private string sqlWhere;
        private HeadingBar hb = new HeadingBar();
        public ListBook(string sqlWhere) : base()
        {
            this.sqlWhere = sqlWhere;
            this.hb.Location = new System.Drawing.Point(0, 0);
            this.hb.Text = "TXT书列表";
            this.Controls.Add(this.hb);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // End comes before both early returns, so the busy sign is taken down whether or not a
            // list arrived.
            WaitDialog.Begin(this);
            OperService os = new OperService();
            DataSet ds = os.GetBookList(this.sqlWhere);
            WaitDialog.End();
            // OperService returns null when the service is unusable, and the window then stays
            // empty with no message. An empty result instead shows the message below.
            if (ds == null)
            {
                return;
            }
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("没有找到相关的TXT书！");
                return;
            }
            int i = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Button btn = new Button();
                // Buttons are stacked 60 px apart from y=50, below the heading, so the third book
                // (i=2) sits at y=170.
                btn.Location = new System.Drawing.Point(10, 50 + i * 60);
                btn.Width = this.Width - 20;
                btn.Text = row["BookName"].ToString();
                btn.Tag = Convert.ToInt32(row["ID"]);
                btn.Click += new EventHandler(this.btn_book_Click);
                this.Controls.Add(btn);
                i++;
            }
        }

        private void btn_book_Click(object sender, EventArgs e)
        {
            BookContent bc = new BookContent();
            // Tag holds the ID as a boxed int, set in OnLoad, so this cast unboxes it.
            bc.BookID = (int)((Button)sender).Tag;
            bc.ShowDialog(this);
        }
    }
}
