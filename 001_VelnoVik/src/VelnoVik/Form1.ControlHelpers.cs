/*
 * Holds report data (header and detail tables, named variables, named SQL sources), a set of
 * per-user permission flags, and a group of static helpers that each cast an untyped object
 * argument to a Windows Forms type and then set one property, attach one event handler or return
 * one value. Because every helper takes object, type mismatches are caught only at run time, as
 * InvalidCastException from the cast. Some getters return intermediate objects, such as a
 * toolstrip's item collection, a button's flat appearance or a resource, which are meant to be fed
 * back into the matching setter. The layout and EndInit helpers end a form's setup sequence, after
 * the controls have been configured.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Size = System.Drawing.Size;

namespace VelnoVik
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Private holder pairing two DataTables under the names QBaslik and QDetay. The setters
        /// store the reference they are given, so the holder and the caller share the same table
        /// objects. Both stay null until assigned.
        /// </summary>
        private class ReportTables
        {
            /// <summary>
            /// Backing field for QBaslik; no copy is made on set, and it is null until assigned.
            /// </summary>
            private DataTable headerTable;

            /// <summary>
            /// Backing field for QDetay; same rules as headerTable.
            /// </summary>
            private DataTable detailTable;

            public DataTable QBaslik
            {
                get
                {
                    return headerTable;
                }
                set
                {
                    headerTable = value;
                }
            }

            public DataTable QDetay
            {
                get
                {
                    return detailTable;
                }
                set
                {
                    detailTable = value;
                }
            }
        }

        /// <summary>
        /// Four plain strings describing one report variable. Nothing here checks that Value
        /// matches the type named in VarType, so any conversion falls to whoever reads them.
        /// </summary>
        public class RaportVariables
        {
            private string nameText;

            private string aliasText;

            private string varTypeText;

            /// <summary>
            /// Raw text of the variable's value; it can be null or empty, because no default is
            /// set.
            /// </summary>
            private string valueText;

            public string Name
            {
                get
                {
                    return nameText;
                }
                set
                {
                    nameText = value;
                }
            }

            public string Alias
            {
                get
                {
                    return aliasText;
                }
                set
                {
                    aliasText = value;
                }
            }

            public string VarType
            {
                get
                {
                    return varTypeText;
                }
                set
                {
                    varTypeText = value;
                }
            }

            public string Value
            {
                get
                {
                    return valueText;
                }
                set
                {
                    valueText = value;
                }
            }
        }

        /// <summary>
        /// Pairs a data-source name with SQL text. The class only stores the string; it neither
        /// runs nor checks it.
        /// </summary>
        public class RaportDataSource
        {
            private string nameText;

            private string sqlText;

            public string Name
            {
                get
                {
                    return nameText;
                }
                set
                {
                    nameText = value;
                }
            }

            public string SQL
            {
                get
                {
                    return sqlText;
                }
                set
                {
                    sqlText = value;
                }
            }
        }

        /// <summary>
        /// Groups the variable and data-source lists. Neither list is created here, so both are
        /// null on a new instance, and callers must assign or null-check them before adding items.
        /// </summary>
        public class Reportvd
        {
            private List<RaportVariables> variableList;

            private List<RaportDataSource> dataSourceList;

            public List<RaportVariables> Variables
            {
                get
                {
                    return variableList;
                }
                set
                {
                    variableList = value;
                }
            }

            /// <summary>
            /// Public name starts lower-case, unlike Variables; callers must use it exactly as
            /// written.
            /// </summary>
            public List<RaportDataSource> dataSources
            {
                get
                {
                    return dataSourceList;
                }
                set
                {
                    dataSourceList = value;
                }
            }
        }

        /// <summary>
        /// Per-user flags and settings. All seven bool fields default to false, so a freshly built
        /// instance grants none of the permissions; Folder and buttonhtmlcolor default to null.
        /// </summary>
        public class UserAutModel
        {
            private bool addPermission;

            private bool deletePermission;

            private bool editPermission;

            private bool crmAllActPermission;

            private bool buyPriceViewPermission;

            private string folderPath;

            private string buttonHtmlColorValue;

            /// <summary>
            /// Backing field for isCanDiscount; false until set.
            /// </summary>
            private bool canDiscountFlag;

            /// <summary>
            /// Backing field for isAbleChangePrice; false until set.
            /// </summary>
            private bool ableChangePriceFlag;

            public bool Add
            {
                get
                {
                    return addPermission;
                }
                set
                {
                    addPermission = value;
                }
            }

            public bool Delete
            {
                get
                {
                    return deletePermission;
                }
                set
                {
                    deletePermission = value;
                }
            }

            public bool Edit
            {
                get
                {
                    return editPermission;
                }
                set
                {
                    editPermission = value;
                }
            }

            public bool CRMAllAct
            {
                get
                {
                    return crmAllActPermission;
                }
                set
                {
                    crmAllActPermission = value;
                }
            }

            public bool BuyPriceView
            {
                get
                {
                    return buyPriceViewPermission;
                }
                set
                {
                    buyPriceViewPermission = value;
                }
            }

            public string Folder
            {
                get
                {
                    return folderPath;
                }
                set
                {
                    folderPath = value;
                }
            }

            /// <summary>
            /// Colour kept as raw text; it is not parsed or validated here.
            /// </summary>
            public string buttonhtmlcolor
            {
                get
                {
                    return buttonHtmlColorValue;
                }
                set
                {
                    buttonHtmlColorValue = value;
                }
            }

            public bool isCanDiscount
            {
                get
                {
                    return canDiscountFlag;
                }
                set
                {
                    canDiscountFlag = value;
                }
            }

            public bool isAbleChangePrice
            {
                get
                {
                    return ableChangePriceFlag;
                }
                set
                {
                    ableChangePriceFlag = value;
                }
            }
        }

        public partial class ModelUnAutUser
        {
            /// <summary>
            /// Null until assigned; code adding to UnAutUserList must first set it to a list.
            /// </summary>
            private List<UnAutUser> unAutUserItems;

            public List<UnAutUser> UnAutUserList
            {
                get
                {
                    return unAutUserItems;
                }
                set
                {
                    unAutUserItems = value;
                }
            }
        }

        /// <summary>
        /// NoInlining keeps this as a real call that the JIT will not fold into its caller; every
        /// helper below carries the same attribute. Passing an object that is not a CheckBox throws
        /// InvalidCastException, and null throws NullReferenceException at the property set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxCheckAlign(object o, ContentAlignment p)
        {
            ((CheckBox)o).CheckAlign = p;
        }

        /// <summary>
        /// Returns a fixed named colour through a call rather than a literal at the call site;
        /// GetDarkSlateGrayColor, GetOliveDrabColor, GetIndianRedColor and GetMagentaColor do the
        /// same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteSmokeColor()
        {
            return Color.WhiteSmoke;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object o, BorderStyle p)
        {
            ((Panel)o).BorderStyle = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelTabStop(object o, bool p)
        {
            ((Panel)o).TabStop = p;
        }

        /// <summary>
        /// p must be a PaintEventHandler, or the cast throws. += adds a handler, so calling this
        /// twice with the same delegate makes it run twice on each paint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlPaintHandler(object o, object p)
        {
            ((Control)o).Paint += (PaintEventHandler)p;
        }

        /// <summary>
        /// With CheckOnClick true, a single click toggles an item's check box; with false, the
        /// first click only selects the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckedListBoxCheckOnClick(object o, bool p)
        {
            ((CheckedListBox)o).CheckOnClick = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlTextChangedHandler(object o, object p)
        {
            ((Control)o).TextChanged += (EventHandler)p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object o, PictureBoxSizeMode p)
        {
            ((PictureBox)o).SizeMode = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object o, int p)
        {
            ((PictureBox)o).TabIndex = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object o, bool p)
        {
            ((PictureBox)o).TabStop = p;
        }

        /// <summary>
        /// Assigns the strip as the control's right-click menu; passing null clears it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlContextMenuStrip(object o, object p)
        {
            ((Control)o).ContextMenuStrip = (ContextMenuStrip)p;
        }

        /// <summary>
        /// Returns the strip's live ToolStripItemCollection typed as object, intended for
        /// AddToolStripItemsRange, so items added there appear on the strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object o)
        {
            return ((ToolStrip)o).Items;
        }

        /// <summary>
        /// o must be the collection from GetToolStripItems and p a ToolStripItem[]; items are
        /// appended after the existing ones, in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemsRange(object o, object p)
        {
            ((ToolStripItemCollection)o).AddRange((ToolStripItem[])p);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object o, object p)
        {
            ((ToolStripItem)o).Name = (string)p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object o, Size p)
        {
            ((ToolStripItem)o).Size = p;
        }

        /// <summary>
        /// Each call adds another Click subscriber; handlers are not replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClickHandler(object o, object p)
        {
            ((ToolStripItem)o).Click += (EventHandler)p;
        }

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this hides or shows either
        /// kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewBandVisible(object o, bool p)
        {
            ((DataGridViewBand)o).Visible = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewBandResizable(object o, DataGridViewTriState p)
        {
            ((DataGridViewBand)o).Resizable = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object o, bool p)
        {
            ((Control)o).AutoSize = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDarkSlateGrayColor()
        {
            return Color.DarkSlateGray;
        }

        /// <summary>
        /// Returns the button's FlatAppearance object; settings made on it through
        /// SetFlatButtonBorderSize change that same button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonFlatAppearance(object o)
        {
            return ((ButtonBase)o).FlatAppearance;
        }

        /// <summary>
        /// o must be the FlatButtonAppearance obtained from GetButtonFlatAppearance. BorderSize
        /// affects drawing only when the button's FlatStyle is Flat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatButtonBorderSize(object o, int p)
        {
            ((FlatButtonAppearance)o).BorderSize = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetOliveDrabColor()
        {
            return Color.OliveDrab;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckBoxCheckedChangedHandler(object o, object p)
        {
            ((CheckBox)o).CheckedChanged += (EventHandler)p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetIndianRedColor()
        {
            return Color.IndianRed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object o, AnchorStyles p)
        {
            ((Control)o).Anchor = p;
        }

        /// <summary>
        /// Looks up a resource by name. ResourceManager.GetObject returns null when the name is
        /// missing, and throws ArgumentNullException when the name is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object o, object p)
        {
            return ((System.Resources.ResourceManager)o).GetObject((string)p);
        }

        /// <summary>
        /// The cast fails if the resource is not an Image; a null resource simply clears the image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object o, object p)
        {
            ((ToolStripItem)o).Image = (Image)p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        /// <summary>
        /// Pixels of exactly this colour in the item's image are drawn as transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageTransparentColor(object o, Color p)
        {
            ((ToolStripItem)o).ImageTransparentColor = p;
        }

        /// <summary>
        /// ButtonClick fires only when the main part of the split button is clicked, not its
        /// drop-down arrow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSplitButtonClickHandler(object o, object p)
        {
            ((ToolStripSplitButton)o).ButtonClick += (EventHandler)p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBaseTextAlign(object o, ContentAlignment p)
        {
            ((ButtonBase)o).TextAlign = p;
        }

        /// <summary>
        /// Together with AutoScaleMode, the ratio of the current font or DPI dimensions to these
        /// values sets how much child controls are scaled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleDimensions(object o, SizeF p)
        {
            ((ContainerControl)o).AutoScaleDimensions = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object o, AutoScaleMode p)
        {
            ((ContainerControl)o).AutoScaleMode = p;
        }

        /// <summary>
        /// ClientSize excludes borders and the title bar, so the outer window ends up larger than
        /// p.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object o, Size p)
        {
            ((Form)o).ClientSize = p;
        }

        /// <summary>
        /// Returns the live child collection as object; adding to it parents the controls to o.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object o)
        {
            return ((Control)o).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMargin(object o, Padding p)
        {
            ((Form)o).Margin = p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object o, object p)
        {
            ((Control)o).Name = (string)p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormActivatedHandler(object o, object p)
        {
            ((Form)o).Activated += (EventHandler)p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object o, object p)
        {
            ((Form)o).Load += (EventHandler)p;
        }

        /// <summary>
        /// ResumeLayout(true) runs any layout that is pending right away; false only lifts the
        /// suspension and leaves layout for later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object o, bool p)
        {
            ((Control)o).ResumeLayout(p);
        }

        /// <summary>
        /// Ends an initialization begun by BeginInit on the same object; calling it without a
        /// matching BeginInit breaks the pairing that ISupportInitialize expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CompleteComponentInit(object o)
        {
            ((ISupportInitialize)o).EndInit();
        }

        /// <summary>
        /// Forces an immediate layout pass over o and its children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object o)
        {
            ((Control)o).PerformLayout();
        }

        /// <summary>
        /// Same body as ResumeControlLayout; whether layout is deferred depends only on p, not on
        /// this method's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutDeferred(object o, bool p)
        {
            ((Control)o).ResumeLayout(p);
        }

        /// <summary>
        /// Same body as PerformControlLayout; it runs a full layout pass at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReapplyControlLayout(object o)
        {
            ((Control)o).PerformLayout();
        }
    }
}
