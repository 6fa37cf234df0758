/*
 * Shows one label as a small clickable control. The constructor puts the name in the label and the
 * tag string in its Tag, sizes the control around it, and wires hover, leave and click handlers. A
 * click is passed on through TagClicked with the label as sender, so subscribers can read the tag
 * from it. Round can clip the control to a rounded or straight-edged outline.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace stayfocused2
{
    public class TagPanel : UserControl
    {
        public delegate void TagClickHandler(object sender, EventArgs args);
        public event TagClickHandler TagClicked;

        public TagPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so lblName exists before its text and
        /// position are set.
        /// </summary>
        public TagPanel(string name,string tag)
            : this()
        {
            lblName.Text = name;
            lblName.Tag = tag;

            lblName.Left = 2;
            lblName.Top = 2;

            // lblName is AutoSize, so its Width already fits the new text; a 60-pixel label makes
            // a 65-pixel wide control.
            this.Width = lblName.Width + 5;
            this.Height = lblName.Height + 5;
            lblName.MouseHover+=new EventHandler(lblName_MouseHover);
            lblName.MouseLeave += new EventHandler(lblName_MouseLeave);
            lblName.Click+=new EventHandler(lblName_Click);
        }

        void lblName_MouseLeave(object sender, EventArgs e)
        {
            lblName.Cursor = Cursors.Default;
        }

        void lblName_MouseHover(object sender, EventArgs e)
        {
            lblName.Cursor = Cursors.Hand;
        }

        void lblName_Click(object sender, EventArgs e)
        {
            // With no subscribers the click is dropped; sender is the label, whose Tag holds the
            // tag string.
            if (TagClicked != null)
                TagClicked(sender, e);
        }

        private void Round(System.Drawing.Region region, int radius)
        {
#region Round the panel edges

            //Make all the edges rounded
            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
            int x = 0, y = 0;
            int width = this.Width;
            int height = this.Height;
            int radi = radius;
            if (radi > 0)
            {
                Graphics g = this.CreateGraphics();
                // Each arc sits in a radi-sized square at one corner, going clockwise from
                // top-left; the path joins consecutive arcs with straight edges, and
                // CloseAllFigures closes the outline.
                p.AddArc(x, y, radi, radi, 180.0F, 90.0F);
                p.AddArc(width - radi, y, radi, radi, 270.0F, 90.0F);
                p.AddArc(width - radi, height - radi,
                        radi, radi, 0.0F, 90.0F);
                p.AddArc(x, height - radi,
                        radi, radi, 90.0F, 90.0F);
                p.CloseAllFigures();
                this.Region = new System.Drawing.Region(p);
            }
            else
            {
                // Top
                p.AddLine(x + radi, y, width - radi, y);
                // Right
                p.AddLine(width, y + radi, width, height - radi);
                // Bottom
                p.AddLine(width - radi, height, x + radi, height);
                // Left
                p.AddLine(x, y + radi, x, height - radi);
                p.CloseAllFigures();
                this.Region = new Region(p);
            }

            #endregion
        }

        /// <summary>
        /// This override is empty, so the base OnPaint is not called and Paint handlers are not
        /// raised.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
        }

        /// <summary>
        /// This override is also empty, so the Resize event is not raised.
        /// </summary>
        protected override void OnResize(System.EventArgs eventargs)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;


        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(112, 15);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "nnnnnnnnnnnnnnn";
            // 
            // TagPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblName);
            this.Name = "TagPanel";
            this.Size = new System.Drawing.Size(119, 56);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label lblName;
    }
}
