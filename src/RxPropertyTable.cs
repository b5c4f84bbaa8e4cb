using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RxNET.GUI
{//Begin namespace RxNET.GUI
    /// <summary>
    /// A two-column table. Row 0 is a title spanning both columns. Each later row has a label on
    /// the left (60 percent) and an editor on the right (40 percent).
    /// </summary>
    public class RxPropertyTable : UserControl
    {//Begin class RxPropertyTable
        protected Label labTitle;
        /// <summary>
        /// Parallel arrays where index i in all three refers to one row. Index 0 is the title, with
        /// "Title" as its name and labTitle as both label and control.
        /// </summary>
        protected string[] m_asCtrlName;
        protected Control[] m_axControl;
        protected Label[] m_axCtrlLabel;
        private TableLayoutPanel tableLP;
        private System.ComponentModel.Container components;
        
        public RxPropertyTable()
            {//Begin constructor RxPropertyTable.RxPropertyTable
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();
                
                // Add any constructor code after InitializeComponent call
                Init();
            }//End constructor RxPropertyTable.RxPropertyTable
        
        protected override void Dispose(bool disposing)
            {//Begin method RxPropertyTable.Dispose
                if (disposing)
                    {//Begin branch RxPropertyTable.Dispose.0
                        try
                            {//Begin try RxPropertyTable.Dispose.0.0
                                if (components != null)
                                    {//Begin branch RxPropertyTable.Dispose.0.0.1
                                        components.Dispose();
                                    }//End branch RxPropertyTable.Dispose.0.0.1
                                
                            }//End try RxPropertyTable.Dispose.0.0
                            finally
                                {//Begin finally RxPropertyTable.Dispose.0.0
                                    base.Dispose(true);
                                }//End finally RxPropertyTable.Dispose.0.0
                            
                    }//End branch RxPropertyTable.Dispose.0
                    else
                    base.Dispose(false);
                    
                    
                }//End method RxPropertyTable.Dispose
            
        /// <summary>
        /// Adds one row. Returns false and changes nothing when sName is already present. Names
        /// match by string equality, and "Title" is always taken by the title row.
        /// </summary>
        public bool AddProp(string sName, string sLabel, Control xCtrl)
            {//Begin method RxPropertyTable.AddProp
                if (Array.IndexOf (m_asCtrlName, sName) >= 0)
                    {//Begin branch RxPropertyTable.AddProp.0
                        return false;
                        
                        
                    }//End branch RxPropertyTable.AddProp.0
                
                int iOldLen = m_asCtrlName.Length;
                
                // Each add grows every array by one and copies it, so n adds cost O(n²) copying.
                Array.Resize (ref m_asCtrlName, iOldLen + 1);
                Array.Resize (ref m_axCtrlLabel, iOldLen + 1);
                Array.Resize (ref m_axControl, iOldLen + 1);
                
                m_asCtrlName[iOldLen]  = sName;
                
                Label labNameLabel = new Label();
                // The table fills cells left to right, so adding the label before the editor puts
                // the label in column 0 and the editor in column 1. Swapping these two lines swaps
                // the columns.
                tableLP.Controls.Add (labNameLabel);
                tableLP.Controls.Add(xCtrl);
                labNameLabel.Text = sLabel;
                labNameLabel.Margin  = new Padding (0);
                labNameLabel.Padding  = new Padding (0);
                labNameLabel.Dock  = DockStyle.Fill;
                labNameLabel.TextAlign  = ContentAlignment.MiddleLeft;
                m_axCtrlLabel[iOldLen]  = labNameLabel;
                
                // Dock Fill with zero margin and padding makes the editor cover its whole cell.
                // The caller's Dock, Margin and Padding are overwritten.
                xCtrl.Dock = DockStyle.Fill;
                xCtrl.Margin  = new Padding (0);
                xCtrl.Padding  = new Padding (0);
                
                m_axControl[iOldLen]  = xCtrl;
                return true;
                
                
            }//End method RxPropertyTable.AddProp
            
        /// <summary>
        /// Returns null for an unknown name. "Title" returns the title label.
        /// </summary>
        public Control GetPropCtrl(string sName)
            {//Begin method RxPropertyTable.GetPropCtrl
                int i = Array.IndexOf (m_asCtrlName, sName);
                
                if (i < 0)
                    {//Begin branch RxPropertyTable.GetPropCtrl.0
                        return null;
                        
                        
                    }//End branch RxPropertyTable.GetPropCtrl.0
                
                return m_axControl[i];
                
            }//End method RxPropertyTable.GetPropCtrl
        
        public void Clear()
            {//Begin method RxPropertyTable.Clear
                // Editors are only removed, not disposed, so the caller still owns them. The row
                // labels that AddProp made are disposed; index 0 is the title, which stays. Init
                // calls Clear before the arrays exist.
                tableLP.Controls.Clear();
                for (int i = 1; m_axCtrlLabel != null && i < m_axCtrlLabel.Length; i++)
                    {//Begin loop RxPropertyTable.Clear.0
                        m_axCtrlLabel[i].Dispose();
                    }//End loop RxPropertyTable.Clear.0
                tableLP.Controls.Add (labTitle);
                // The title becomes the only control and fills row 0 across both columns, so the
                // next label starts a new row.
                tableLP.SetColumnSpan (labTitle, 2);
                    
                tableLP.DockPadding.All  = 0;
                
                    // The arrays restart at length 1 with the title entry at index 0.
                    m_asCtrlName  = new string[1];
                    m_axCtrlLabel  = new Label[1];
                    m_axControl  = new Control[1];
                    m_asCtrlName[0]  = "Title";
                    m_axCtrlLabel[0]  = labTitle;
                    m_axControl[0]  = labTitle;
                    
                    
                }//End method RxPropertyTable.Clear
            
        public string Title
            {//Begin property RxPropertyTable.Title.get
                get  {//Begin RxPropertyTable.Title.get
                        return  labTitle.Text;
                        
                        
                    }//End RxPropertyTable.Title.get
                    
                    
                    set  {//Begin RxPropertyTable.Title.set
                        labTitle.Text = value;
                        
                        
                    }//End RxPropertyTable.Title.set
                
                }//End property RxPropertyTable.Title.get
            
        /// <summary>
        /// Needs tableLP from InitializeComponent. labTitle is built before Clear because Clear
        /// adds it to the table.
        /// </summary>
        protected void Init()
            {//Begin method RxPropertyTable.Init
                    labTitle  = new Label();
                    labTitle.Text  = "Title";
                    labTitle.Margin  = new Padding (0);
                    labTitle.Padding  = new Padding (0);
                    labTitle.Dock  = DockStyle.Fill;
                    labTitle.TextAlign  = ContentAlignment.MiddleLeft;
                    labTitle.Font  = new Font ("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
                    
                    Clear();
                    
                    
                }//End method RxPropertyTable.Init
            
        private void InitializeComponent()
            {//Begin method RxPropertyTable.InitializeComponent
                tableLP = new TableLayoutPanel();
                this.SuspendLayout();
                
                // 
                // tableLP
                // 
                this.tableLP.AutoScroll = true;
                this.tableLP.AutoSize = true;
                this.tableLP.BackColor = SystemColors.Window;
                this.tableLP.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                this.tableLP.ColumnCount = 2;
                this.tableLP.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 60f));
                this.tableLP.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 40f));
                this.tableLP.Dock = DockStyle.Top;
                this.tableLP.Location = new Point (0, 0);
                this.tableLP.Margin = new Padding (0);
                this.tableLP.Name = "tableLP";
                this.tableLP.RowCount = 1;
                this.tableLP.RowStyles.Add (new RowStyle (SizeType.Absolute, 25f));
                this.tableLP.Size = new Size (228, 27);
                this.tableLP.TabIndex = 0;
                // 
                // RxPropertyTable
                // 
                this.AutoScaleDimensions = new SizeF (6f, 13f);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.AutoScroll = true;
                this.AutoSize = true;
                this.Controls.Add (this.tableLP);
                this.Name = "RxPropertyTable";
                this.Size = new Size (228, 158);
                this.Load += new EventHandler (this.RxPropertyTable_Load);
                this.ResumeLayout (false);
                this.PerformLayout();
                
                
            }//End method RxPropertyTable.InitializeComponent
        //*********************************
        
        private void RxPropertyTable_Load(object sender, EventArgs e)
            {//Begin method RxPropertyTable.RxPropertyTable_Load
                tableLP.SetColumnSpan (labTitle, 2);
                tableLP.DockPadding.All = 0;
            }//End method RxPropertyTable.RxPropertyTable_Load

    }//End class RxPropertyTable

}//End namespace RxNET.GUI
