/*
 * Shows a fixed-size dialog with three localized messages and one flat image button that opens a
 * checkout page in the browser through Website. The constructor that takes resources chains to the
 * parameterless one, so the labels exist before their text is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace stayfocused2
{
    public class FormUpgradeAlert : Form
    {
        private IContainer components;
        private Label lblUpgradeAlertString1;
        private Label lblUpgradeAlertString2;
        private Label lblUpgradeAlertString3;
        private Button button1;

        public FormUpgradeAlert()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
        }

        public FormUpgradeAlert(MyResourceManager res)
            : this()
        {
            // These keys overwrite the placeholder title and "label1" texts set by
            // InitializeComponent.
            this.Text = res.getString("upgrade_alert_title");

            lblUpgradeAlertString1.Text = res.getString("upgrade_alert_string_1");
            lblUpgradeAlertString2.Text = res.getString("upgrade_alert_string_2");
            lblUpgradeAlertString3.Text = res.getString("upgrade_alert_string_3");
        }

        /// <summary>
        /// Handles button1's Click, which InitializeComponent wires up.
        /// </summary>
        private void pbBuyNow_Click(object sender, EventArgs e)
        {
            Website web = new Website();
            web.Path = "https://shopper.mycommerce.com/checkout/cart/new/53688-1?quantity=1&styleid=104896&ss_coupon=YOUR-COUPON-CODE";
            web.Open();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so it stays null and this check skips it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormUpgradeAlert));
            this.lblUpgradeAlertString1 = new Label();
            this.lblUpgradeAlertString2 = new Label();
            this.lblUpgradeAlertString3 = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // lblUpgradeAlertString1
            // 
            this.lblUpgradeAlertString1.AutoEllipsis = true;
            this.lblUpgradeAlertString1.Location = new Point(13, 18);
            this.lblUpgradeAlertString1.Name = "lblUpgradeAlertString1";
            this.lblUpgradeAlertString1.Size = new Size(250, 50);
            this.lblUpgradeAlertString1.TabIndex = 2;
            this.lblUpgradeAlertString1.Text = "label1";
            this.lblUpgradeAlertString1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUpgradeAlertString2
            // 
            this.lblUpgradeAlertString2.AutoEllipsis = true;
            this.lblUpgradeAlertString2.Location = new Point(13, 76);
            this.lblUpgradeAlertString2.Name = "lblUpgradeAlertString2";
            this.lblUpgradeAlertString2.Size = new Size(250, 50);
            this.lblUpgradeAlertString2.TabIndex = 3;
            this.lblUpgradeAlertString2.Text = "label1";
            this.lblUpgradeAlertString2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUpgradeAlertString3
            // 
            this.lblUpgradeAlertString3.AutoEllipsis = true;
            this.lblUpgradeAlertString3.Location = new Point(13, 134);
            this.lblUpgradeAlertString3.Name = "lblUpgradeAlertString3";
            this.lblUpgradeAlertString3.Size = new Size(250, 50);
            this.lblUpgradeAlertString3.TabIndex = 4;
            this.lblUpgradeAlertString3.Text = "label1";
            this.lblUpgradeAlertString3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.Image = global::stayfocused2.Properties.Resources.upgrade_now;
            this.button1.Location = new Point(61, 199);
            this.button1.Name = "button1";
            this.button1.Size = new Size(144, 37);
            this.button1.TabIndex = 5;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.pbBuyNow_Click);
            // 
            // FormUpgradeAlert
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 248);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblUpgradeAlertString3);
            this.Controls.Add(this.lblUpgradeAlertString2);
            this.Controls.Add(this.lblUpgradeAlertString1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpgradeAlert";
            this.Text = "FormUpgradeAlert";
            this.ResumeLayout(false);
        }
    }
}
