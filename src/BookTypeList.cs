/*
 * Builds the category screen from BookType.xml in the startup folder, with one button per row,
 * each tagged with its TypeID. Clicking a button opens a modal ListBook filtered to that category.
 * The file has to exist before construction, because ReadXml reads it here.
 */
using System;
using System.Data;
using MeizuSDK.Presentation;
using MeizuSDK.Core;
namespace Book
{
    class BookTypeList : WindowBase
    {
        private HeadingBar hb = new HeadingBar();
        public BookTypeList() : base()
        {
            this.hb.Location = new System.Drawing.Point(0, 0);
            this.hb.Text = "TXT书分类";
            this.Controls.Add(this.hb);

            DataSet ds = new DataSet();
            ds.ReadXml(Application.StartupPath + "\\BookType.xml");
            int i = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Button btn = new Button();
                // Buttons sit in two columns 220 px apart, with rows 70 px apart. The fourth row,
                // i=3, gives 3%2=1 and 3/2=1, so the button lands at (260, 120).
                btn.Location = new System.Drawing.Point(40 + i % 2 * 220, 50 + i / 2 * 70);
                btn.Width = 200;
                btn.Text = row["TypeName"].ToString();
                btn.Tag = Convert.ToInt32(row["TypeID"]);
                btn.Click += new EventHandler(this.btn_type_Click);
                this.Controls.Add(btn);
                i++;
            }
        }

        private void btn_type_Click(object sender, EventArgs e)
        {
            // The filter is where-clause text that is handed on to the service, so TypeID 2
            // becomes " typeid=2".
            ListBook lb = new ListBook(" typeid=" + (int)((Button)sender).Tag);
            lb.ShowDialog(this);
        }
    }
}
