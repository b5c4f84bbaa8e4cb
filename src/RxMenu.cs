/*
 * Shows a menu bar: a panel hosting a docked MenuStrip with one top-level item and one sub-item,
 * framed on the right and bottom by two thin bordered labels. Items exposes the strip's item
 * collection so callers can add or replace menus, and merging is turned off on the strip.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RxNET.GUI
{//Begin namespace RxNET.GUI
    public class RxMenu : UserControl
    {//Begin class RxMenu
        /// <summary>
        /// label1 (3×38 at x=215) and label2 (216×2 at y=36) carry Fixed3D borders and act as a
        /// vertical and a horizontal rule.
        /// </summary>
        private Label label1;
        private Label label2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menu1ToolStripMenuItem;
        private ToolStripMenuItem menu1Sub1ToolStripMenuItem;
        private Panel panel1;
        private System.ComponentModel.Container components;
        
        public RxMenu()
            {//Begin constructor RxMenu.RxMenu
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();
                
                // Add any constructor code after InitializeComponent call
            }//End constructor RxMenu.RxMenu
        
        protected override void Dispose(bool disposing)
            {//Begin method RxMenu.Dispose
                if (disposing)
                    {//Begin branch RxMenu.Dispose.0
                        try
                            {//Begin try RxMenu.Dispose.0.0
                                if (components != null)
                                    {//Begin branch RxMenu.Dispose.0.0.1
                                        components.Dispose();
                                    }//End branch RxMenu.Dispose.0.0.1
                                
                            }//End try RxMenu.Dispose.0.0
                            finally
                                {//Begin finally RxMenu.Dispose.0.0
                                    base.Dispose(true);
                                }//End finally RxMenu.Dispose.0.0
                            
                    }//End branch RxMenu.Dispose.0
                    else
                    base.Dispose(false);
                    
                    
                }//End method RxMenu.Dispose
            
        /// <summary>
        /// The strip fills panel1, and its AutoSize is off, so panel1's fixed 205×28 size bounds
        /// it. The control itself grows and shrinks to fit its children.
        /// </summary>
        private void InitializeComponent()
            {//Begin method RxMenu.InitializeComponent
                label1 = new Label();
                label2 = new Label();
                menuStrip1 = new MenuStrip();
                menu1ToolStripMenuItem = new ToolStripMenuItem();
                menu1Sub1ToolStripMenuItem = new ToolStripMenuItem();
                panel1 = new Panel();
                this.menuStrip1.SuspendLayout();
                this.panel1.SuspendLayout();
                this.SuspendLayout();
                
                // 
                // label1
                // 
                this.label1.BorderStyle = BorderStyle.Fixed3D;
                this.label1.FlatStyle = FlatStyle.Flat;
                this.label1.Location = new Point (215, 0);
                this.label1.Margin = new Padding (0);
                this.label1.Name = "label1";
                this.label1.Size = new Size (3, 38);
                this.label1.TabIndex = 6;
                this.label1.Text = "label1";
                // 
                // label2
                // 
                this.label2.BorderStyle = BorderStyle.Fixed3D;
                this.label2.Location = new Point (2, 36);
                this.label2.Margin = new Padding (0);
                this.label2.Name = "label2";
                this.label2.Size = new Size (216, 2);
                this.label2.TabIndex = 7;
                this.label2.Text = "label2";
                // 
                // menuStrip1
                // 
                this.menuStrip1.AllowMerge = false;
                this.menuStrip1.AutoSize = false;
                this.menuStrip1.BackColor = SystemColors.GradientInactiveCaption;
                this.menuStrip1.Dock = DockStyle.Fill;
                this.menuStrip1.GripStyle = ToolStripGripStyle.Visible;
                this.menuStrip1.Items.AddRange (new ToolStripItem[] {
                                this.menu1ToolStripMenuItem});
                this.menuStrip1.Location = new Point (0, 0);
                this.menuStrip1.Name = "menuStrip1";
                this.menuStrip1.Size = new Size (205, 28);
                this.menuStrip1.TabIndex = 8;
                this.menuStrip1.Text = "menuStrip1";
                this.menuStrip1.ItemClicked += new ToolStripItemClickedEventHandler (this.menuStrip1_ItemClicked);
                // 
                // menu1ToolStripMenuItem
                // 
                this.menu1ToolStripMenuItem.DropDownItems.AddRange (new ToolStripItem[] {
                                this.menu1Sub1ToolStripMenuItem});
                this.menu1ToolStripMenuItem.Name = "menu1ToolStripMenuItem";
                this.menu1ToolStripMenuItem.Size = new Size (59, 20);
                this.menu1ToolStripMenuItem.Text = "Menu 1";
                // 
                // menu1Sub1ToolStripMenuItem
                // 
                this.menu1Sub1ToolStripMenuItem.Name = "menu1Sub1ToolStripMenuItem";
                this.menu1Sub1ToolStripMenuItem.Size = new Size (142, 22);
                this.menu1Sub1ToolStripMenuItem.Text = "Menu1_Sub1";
                // 
                // panel1
                // 
                this.panel1.Controls.Add (this.menuStrip1);
                this.panel1.Location = new Point (6, 4);
                this.panel1.Name = "panel1";
                this.panel1.Size = new Size (205, 28);
                this.panel1.TabIndex = 9;
                // 
                // RxMenu
                // 
                this.AutoScaleDimensions = new SizeF (6f, 13f);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.AutoSize = true;
                this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this.BackColor = SystemColors.GradientInactiveCaption;
                this.Controls.Add (this.panel1);
                this.Controls.Add (this.label2);
                this.Controls.Add (this.label1);
                this.Margin = new Padding (0);
                this.Name = "RxMenu";
                this.Padding = new Padding (2, 0, 2, 0);
                this.Size = new Size (220, 38);
                this.menuStrip1.ResumeLayout (false);
                this.menuStrip1.PerformLayout();
                this.panel1.ResumeLayout (false);
                this.ResumeLayout (false);
                
                
            }//End method RxMenu.InitializeComponent
        
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
            {//Begin method RxMenu.menuStrip1_ItemClicked
                
            }//End method RxMenu.menuStrip1_ItemClicked
        
        /// <summary>
        /// Returns the strip's live collection, so changes show on the strip at once; items added
        /// here appear beside the designer's Menu 1.
        /// </summary>
        public ToolStripItemCollection Items
            {//Begin property RxMenu.Items.get
                get  {//Begin RxMenu.Items.get
                        return menuStrip1.Items;
                    
                    }//End RxMenu.Items.get
                    
                    
                }//End property RxMenu.Items.get


    }//End class RxMenu

}//End namespace RxNET.GUI
