/*
 * Shows a grid of imported carrier rows in which the user picks a matching IMS carrier in a lookup
 * column and then presses Add or Remove in a button column. Add, once a carrier is picked, builds
 * a twelve-month policy transaction for the fixed customer in entityUID on the "CarrierCount"
 * policy line. It saves that transaction, plus a note holding the rep details, only when the
 * customer has no active policy with the same line and writing company. After any button press the
 * current row leaves the grid and the carrier list is reloaded. The lookup shows names only after
 * SetCarrierList has filled carrierBindingSource.
 */
using CustomControls;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraRichEdit;

using Entities;
using Policy = Entities.Policy;

using LinkToMyAgent.Classes;

using Proxies;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LinkToMyAgent.Controls {
    public class AssignCarrierUserControl : BaseGridControl {
        private GridColumn colCarrier;
        private GridColumn colRepName;
        private GridColumn colRepPhone;
        private GridColumn colRepEmail;
        private GridColumn colIMS4ID;
        private GridColumn gridColumn1;
        private RepositoryItemButtonEdit carrierRepositoryItemButtonEdit1;
        private BindingSource carrierBindingSource;
        private RepositoryItemLookUpEdit carrierRepositoryItemLookUpEdit1;
        private Guid entityUID = new Guid("7db07ddc-c4f6-4866-92a1-93b34e6b9fd0");
        private IContainer components = null;

        /// <summary>
        /// The designer code makes the grid read-only, so these two settings must come after
        /// InitializeComponent to let the lookup and buttons be used.
        /// </summary>
        public AssignCarrierUserControl() {
            InitializeComponent();

            gridView.OptionsBehavior.Editable = true;
            gridView.OptionsBehavior.ReadOnly = false;
            
        }
        public ImportCarrier Selected() {
            return base.Selected<ImportCarrier>();
        }


        /// <summary>
        /// The lookup shows each carrier's DisplayName and writes its UID into the row's IMS4ID.
        /// </summary>
        public void SetCarrierList() {
            carrierBindingSource.DataSource = ProxyManager.ThinDataServiceProxy.GetCarriersLookupList();
        }

        /// <summary>
        /// Button tags are "Add" and "Remove", set in InitializeComponent. Any tag but "Add" skips
        /// to removing the row. Add with no carrier picked returns early and keeps the row. Add for
        /// an existing entry saves nothing but still removes the row.
        /// </summary>
        private void carrierRepositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Tag.ToString()=="Add") {
                if (Selected().IMS4ID == Guid.Empty)
                {
                    MessageBox.Show("Please Select Carrier from Drop Down");
                    return;
                }
                else
                {
                    PolicyTransaction t = ProxyManager.ThinDataServiceProxy.SynchronizePolicy(entityUID);
                    t.PolicyTerm.Policy.CustomerUID = entityUID;
                    // The policy takes the first writing company of the chosen carrier.
                    t.PolicyTerm.Policy.WritingCompanyUID = ProxyManager.ThinDataServiceProxy.GetCarrier(Selected().IMS4ID).WritingCompanies[0].UID;
                    t.PolicyTerm.Policy.PolicyNumber = "*Carrier Count";
                    t.PolicyTerm.Policy.OriginalEffectiveDate = DateTime.Today;
                    t.PolicyTerm.Policy.TermLength = 12;
                    t.PolicyTerm.Policy.PolicyLineUID = GetPolicyTypeUID();
                    t.PolicyTerm.Policy.AgencyUID = GetAgencyUidFromCustomer(entityUID);

                    t.PolicyTerm.EffectiveDate = DateTime.Today;
                    t.EffectiveDate = DateTime.Today;

                    // Expiration is today plus TermLength months; with 12, a term starting today
                    // ends on the same day next year.
                    t.PolicyTerm.ExpirationDate = DateTime.Today.AddMonths(t.PolicyTerm.Policy.TermLength);
                    t.PolicyTerm.BillingMethod = "D";
                    t.PolicyTerm.BillingCycle = "AN";

                    // Duplicate check against the database, so pressing Add twice for one carrier
                    // saves a single policy.
                    if (NoEntryExist(t.PolicyTerm.Policy)) {
                        ProxyManager.ThinDataServiceProxy.SavePolicyTransaction(t, new Guid("720f8275-f144-4e37-affd-7d1a386f083d"),false);
                        //Add a note.
                        NoteHeader newNote = BuildNote(entityUID, Selected());
                        // The policy is read back by UID after the save so the note links to the
                        // stored record.
                        newNote.Policies.Add(ProxyManager.ThinDataServiceProxy.GetPolicy(t.PolicyTerm.Policy.UID,false));
                        ProxyManager.ThinDataServiceProxy.SaveNote(newNote, new Guid("720f8275-f144-4e37-affd-7d1a386f083d"),false);
                    }                    
                }
            }
            RemoveCarrierFromList();
            SetCarrierList();
        }

       
        /// <summary>
        /// Returns true only when no active policy matches customer, policy line and writing
        /// company; inactive matches are ignored.
        /// </summary>
        private bool NoEntryExist(Policy policy)
        {
                using (var db = new IMSEntities())
                {
                    Policy pol = db.Policies.Where(c => c.CustomerUID == policy.CustomerUID &&
                    c.PolicyLineUID == policy.PolicyLineUID &&
                    c.WritingCompanyUID == policy.WritingCompanyUID &&
                    c.Active == true).FirstOrDefault();
                    if (pol==null)
                    {
                        return true;
                    } else
                    {
                        return false;
                    }
                }
        }

        private void RemoveCarrierFromList()
        {
            bindingSource.RemoveCurrent();
        }
    
        /// <summary>
        /// FirstOrDefault yields Guid.Empty when no entity has this UID.
        /// </summary>
        private Guid GetAgencyUidFromCustomer(Guid customerUID)
        {
            using (IMSEntities entities = new IMSEntities())
            {
                return entities.MainEntities.Where(x => x.UID == customerUID).Select(x => x.AgencyUID).FirstOrDefault();
            }
        }
        /// <summary>
        /// An empty result from FirstOrDefault means the line is missing. It is then created
        /// inactive and saved, and its UID is taken before the save.
        /// </summary>
        private Guid GetPolicyTypeUID()
        {
            string type = "CarrierCount";
            using (IMSEntities entities = new IMSEntities())
            {
                var id = entities.PolicyLines.Where(p => p.DisplayName == type).Select(p => p.UID).FirstOrDefault();
                if (id == Guid.Empty)
                {
                    var policyLine = ProxyManager.ThinDataServiceProxy.NewPolicyLine();
                    policyLine.ChangeTracker.ChangeTrackingEnabled = false;
                    policyLine.Active = false;
                    policyLine.DisplayName = type;
                    policyLine.ShortName = "Count";
                    policyLine.AL3Line = "UNKWN";
                    policyLine.PolicyType = "P";
                    id = policyLine.UID;
                    ProxyManager.ThinDataServiceProxy.SavePolicyLine(policyLine);
                }
                return id;
            }
        }
        /// <summary>
        /// The RichEditControl only turns the plain text into RTF, so the child note holds both
        /// forms. It is disposed before returning. The child note is the first one that NewNote
        /// supplies.
        /// </summary>
        private NoteHeader BuildNote(Guid entityUID, ImportCarrier selectedCarrier) {
            //Add a note.
            RichEditControl reControl = new RichEditControl();
            //NewNote to get basic structure.
            NoteHeader newNote = ProxyManager.ThinDataServiceProxy.NewNote(entityUID);
            Note childnote = newNote.Notes.FirstOrDefault();

            newNote.Description = String.Format("Carrier Rep Info for: {0}", selectedCarrier.Carrier);
            AddTagToNote("Carrier", newNote);
            reControl.Text = $"Carrier:    {selectedCarrier.Carrier}"
                + Environment.NewLine + $"Rep Name:   {selectedCarrier.RepName}"
                + Environment.NewLine + $"Rep E-mail: {selectedCarrier.RepEmail}"
                + Environment.NewLine + $"Rep Phone:  {selectedCarrier.RepPhone}";
             
            childnote.RTF = reControl.RtfText;
            childnote.Text = reControl.Text;
            childnote.EntryUserUID= new Guid("720f8275-f144-4e37-affd-7d1a386f083d");
            reControl.Dispose();
            return newNote;
        }

        /// <summary>
        /// Matches an existing tag by trimmed DisplayName. Otherwise a new tag is built and
        /// attached but not saved here. Its ShortName is cut to 10 characters, so "Carrier" (7)
        /// stays whole.
        /// </summary>
        private void AddTagToNote(string tagCode, NoteHeader noteHeader) {
            using (var db=new IMSEntities()) {
                var tag = db.Tags.Where(t => t.DisplayName == tagCode.Trim()).FirstOrDefault();
                if (tag != null) {
                    noteHeader.Tags.Add(tag);
                } else {
                    Tag newTag = ProxyManager.ThinDataServiceProxy.NewTag();
                    newTag.Active = true;
                    newTag.DisplayName = tagCode;
                    newTag.ShortName = tagCode.Count() > 10 ? tagCode.Substring(0, 10) : tagCode;
                    newTag.ShowInCustomers = true;
                    newTag.ShowInContacts = true;
                    noteHeader.Tags.Add(newTag);
                }
            }
        }
        /// <summary>
        /// Releases designer components, then lets the base grid control dispose its own parts.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only colIMS4ID and the button column can be edited, since the other columns set
        /// AllowEdit false. The button column, which has no field, carries a descending sort.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignCarrierUserControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colCarrier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRepName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRepPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRepEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIMS4ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.carrierRepositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.carrierBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.carrierRepositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierRepositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierRepositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(LinkToMyAgent.Classes.ImportCarrier);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCarrier,
            this.colRepName,
            this.colRepPhone,
            this.colRepEmail,
            this.colIMS4ID,
            this.gridColumn1});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gridControl
            // 
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.carrierRepositoryItemButtonEdit1,
            this.carrierRepositoryItemLookUpEdit1});
            this.gridControl.Size = new System.Drawing.Size(551, 229);
            // 
            // colCarrier
            // 
            this.colCarrier.Caption = "Carrier";
            this.colCarrier.FieldName = "Carrier";
            this.colCarrier.Name = "colCarrier";
            this.colCarrier.OptionsColumn.AllowEdit = false;
            this.colCarrier.Visible = true;
            this.colCarrier.VisibleIndex = 0;
            // 
            // colRepName
            // 
            this.colRepName.Caption = "Rep Name";
            this.colRepName.FieldName = "RepName";
            this.colRepName.Name = "colRepName";
            this.colRepName.OptionsColumn.AllowEdit = false;
            this.colRepName.Visible = true;
            this.colRepName.VisibleIndex = 1;
            // 
            // colRepPhone
            // 
            this.colRepPhone.Caption = "Rep Phone";
            this.colRepPhone.FieldName = "RepPhone";
            this.colRepPhone.Name = "colRepPhone";
            this.colRepPhone.OptionsColumn.AllowEdit = false;
            this.colRepPhone.Visible = true;
            this.colRepPhone.VisibleIndex = 2;
            // 
            // colRepEmail
            // 
            this.colRepEmail.Caption = "Rep Email";
            this.colRepEmail.FieldName = "RepEmail";
            this.colRepEmail.Name = "colRepEmail";
            this.colRepEmail.OptionsColumn.AllowEdit = false;
            this.colRepEmail.Visible = true;
            this.colRepEmail.VisibleIndex = 3;
            // 
            // colIMS4ID
            // 
            this.colIMS4ID.Caption = "IMS Carrier";
            this.colIMS4ID.ColumnEdit = this.carrierRepositoryItemLookUpEdit1;
            this.colIMS4ID.FieldName = "IMS4ID";
            this.colIMS4ID.Name = "colIMS4ID";
            this.colIMS4ID.Visible = true;
            this.colIMS4ID.VisibleIndex = 4;
            // 
            // carrierRepositoryItemLookUpEdit1
            // 
            this.carrierRepositoryItemLookUpEdit1.AutoHeight = false;
            this.carrierRepositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.carrierRepositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "", 74, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.carrierRepositoryItemLookUpEdit1.DataSource = this.carrierBindingSource;
            this.carrierRepositoryItemLookUpEdit1.DisplayMember = "DisplayName";
            this.carrierRepositoryItemLookUpEdit1.Name = "carrierRepositoryItemLookUpEdit1";
            this.carrierRepositoryItemLookUpEdit1.ShowFooter = false;
            this.carrierRepositoryItemLookUpEdit1.ShowHeader = false;
            this.carrierRepositoryItemLookUpEdit1.ValueMember = "UID";
            // 
            // carrierBindingSource
            // 
            this.carrierBindingSource.DataSource = typeof(Entities.Carrier);
            // 
            // gridColumn1
            // 
            this.gridColumn1.ColumnEdit = this.carrierRepositoryItemButtonEdit1;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 5;
            // 
            // carrierRepositoryItemButtonEdit1
            // 
            this.carrierRepositoryItemButtonEdit1.AutoHeight = false;
            this.carrierRepositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("carrierRepositoryItemButtonEdit1.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "Add", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("carrierRepositoryItemButtonEdit1.Buttons1"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "Remove", null, true)});
            this.carrierRepositoryItemButtonEdit1.Name = "carrierRepositoryItemButtonEdit1";
            this.carrierRepositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.carrierRepositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.carrierRepositoryItemButtonEdit1_ButtonClick);
            // 
            // AssignCarrierUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.DataSource = typeof(LinkToMyAgent.Classes.ImportCarrier);
            this.Name = "AssignCarrierUserControl";
            this.Size = new System.Drawing.Size(551, 229);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierRepositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierRepositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
