/*
 * Shows imported users in an editable grid and lets each row be turned into a contact. A lookup
 * column lists existing contacts, and a button column with New, Assign and Remove buttons drives
 * the work. SetContactList fills the lookup's source. The button handler reads the focused row
 * through Selected, builds or loads a contact, saves it through the proxy, then removes the row
 * and reloads the lookup. Tags are found by display name in a short-lived entity context, or
 * created when absent.
 */
using LinkToMyAgent.Classes;
using Proxies;
using System;
using System.Windows.Forms;
using Entities;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using CustomControls;

namespace LinkToMyAgent.Controls
{
    public class AssignCustomerGridControl : BaseGridControl
	{

		#region Private Fields and Constructors

		private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
		private DevExpress.XtraGrid.Columns.GridColumn colLastName;
		private DevExpress.XtraGrid.Columns.GridColumn colEmail;
		private DevExpress.XtraGrid.Columns.GridColumn colNewsletter;
		private DevExpress.XtraGrid.Columns.GridColumn colIMS4ID;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private System.Windows.Forms.BindingSource contactsBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		/// <summary>
		/// Fixed identifier passed to NewContact and to every reload after a button action. It is
		/// used in place of whatever value was last given to SetContactList.
		/// </summary>
		private Guid entityUID = new Guid("7db07ddc-c4f6-4866-92a1-93b34e6b9fd0");
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        #endregion

        #region Private and Protected Methods

        private System.ComponentModel.IContainer components = null;

		public AssignCustomerGridControl()
		{
			InitializeComponent();

		// InitializeComponent sets the view to not editable and read only. These lines reverse
		// that after it runs, so the lookup and button columns can take input, while the other
		// columns keep AllowEdit false.
		gridView.OptionsBehavior.Editable = true;
            gridView.OptionsBehavior.ReadOnly=false;

        }

		public ImportUser Selected()
		{
			return this.Selected<ImportUser>();
		}
		
		public void SetContactList(Guid entityUID)
		{
			// The lookup's ValueMember is UID, so choosing a contact writes that UID into the
			// row's IMS4ID.
			contactsBindingSource.DataSource= ProxyManager.ThinDataServiceProxy.GetContacts(entityUID, true);

		}


		void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The tags come from the buttons built in InitializeComponent. Any other tag, or none,
			// falls to default and does nothing.
			switch (e.Button.Tag as string)
			{
				case "New":
					Contact contact = ProxyManager.ThinDataServiceProxy.NewContact(entityUID);
					contact.FirstName = Selected().FirstName;
					contact.LastName = Selected().LastName;
					contact.DisplayName = string.Format("{0} {1}", Selected().FirstName, Selected().LastName);
					EmailAddress email = new EmailAddress()
					{
						UID=Guid.NewGuid(),
						Email= Selected().Email,
						EmailType="B"
					};
					
					contact.EmailAddresses.Add(email);
				
				contact.EmailAddress = email.UID;

					// Any value other than true adds the No News tag. New only ever adds the tag,
					// while Assign also removes it when the value is true.
					if (Selected().Newsletter != true)
						AddTagToContact("No News",contact);

					
					ProxyManager.ThinDataServiceProxy.SaveContact(contact, new Guid("720f8275-f144-4e37-affd-7d1a386f083d" ),true );
					RemoveContactFromList(entityUID);
					break;
				case "Assign":
					// Guid.Empty means no contact was chosen in the lookup for this row, so the
					// user is asked to pick one and nothing is saved.
					if (Selected().IMS4ID != Guid.Empty)
					{
					Contact contact2 = ProxyManager.ThinDataServiceProxy.GetContact(Selected().IMS4ID, false);
					contact2.FirstName = Selected().FirstName;
					contact2.LastName = Selected().LastName;
					contact2.DisplayName = string.Format("{0} {1}", Selected().FirstName, Selected().LastName);
					EmailAddress email2 = new EmailAddress()
					{
						UID = Guid.NewGuid(),
						Email = Selected().Email,
						EmailType = "B"
					};
					contact2.EmailAddresses.Add(email2);

						contact2.EmailAddress = email2.UID;

						if (Selected().Newsletter != true)
						{
							AddTagToContact("No News", contact2);
						}
						else
						{
							RemoveTagFromContact("No News", contact2);
							
						}


						ProxyManager.ThinDataServiceProxy.SaveContact(contact2, new Guid("720f8275-f144-4e37-affd-7d1a386f083d"), true);
						RemoveContactFromList(entityUID);
					}
					else
					{
						MessageBox.Show("Select Contact from drop down");
					}
					break;
				case "Remove":
					
					RemoveContactFromList(entityUID);
					break;
				default:
					break;
			}
		}

		private void RemoveContactFromList(Guid CustomerUID)
		{
			// Removes the row at the grid's current position before the reload, so the handled row
			// disappears.
			bindingSource.RemoveCurrent();
			SetContactList(CustomerUID);
		}

		void AddTagToContact(string tagCode, Contact contact)
		{
			using (IMSEntities entities = new IMSEntities())
			{
				Tag tag = (from t in entities.Tags where t.DisplayName == tagCode.Trim() select t).FirstOrDefault();
				if (tag != null)
				{
					contact.Tags.Add(tag);
				}
				else
				{
					Tag newtag = ProxyManager.ThinDataServiceProxy.NewTag();
					newtag.Active = true;
					newtag.DisplayName = tagCode;
					// ShortName is cut to its first 10 characters: "No News" has 7 and is kept
					// whole.
					newtag.ShortName =  (tagCode.Count() > 10) ? tagCode.Substring(0, 10) : tagCode;
					newtag.ShowInCustomers = true;
					newtag.ShowInContacts = true;
					contact.Tags.Add(newtag);
				}


			}
		}

		void RemoveTagFromContact(string tagCode, Contact contact)
		{
			using (IMSEntities entities = new IMSEntities())
			{
				Tag tag = (from t in entities.Tags where t.DisplayName == tagCode.Trim() select t).FirstOrDefault();
				if (tag != null)
				{
					contact.Tags.Remove(tag);
				}
				

			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Wizard generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignCustomerGridControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewsletter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIMS4ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.contactsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
			this.bindingSource.DataSource = typeof(LinkToMyAgent.Classes.ImportUser);
            // 
            // gridView
            // 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFirstName,
            this.colLastName,
            this.colEmail,
            this.gridColumn2,
            this.colNewsletter,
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
            // 
            // gridControl
            // 
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemButtonEdit1});
			this.gridControl.Size = new System.Drawing.Size(551, 252);
            // 
            // colFirstName
            // 
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
			this.colFirstName.OptionsColumn.AllowEdit = false;
			this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 0;
            // 
            // colLastName
            // 
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
			this.colLastName.OptionsColumn.AllowEdit = false;
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 1;
            // 
            // colEmail
            // 
            this.colEmail.Caption = "E-Mail";
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
			this.colEmail.OptionsColumn.AllowEdit = false;
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 2;
            // 
            // colNewsletter
            // 
            this.colNewsletter.Caption = "Newsletter";
            this.colNewsletter.FieldName = "Newsletter";
            this.colNewsletter.Name = "colNewsletter";
			this.colNewsletter.OptionsColumn.AllowEdit = false;
            this.colNewsletter.Visible = true;
            this.colNewsletter.VisibleIndex = 4;
            // 
            // colIMS4ID
            // 
            this.colIMS4ID.Caption = "IMS Contacts";
            this.colIMS4ID.ColumnEdit =this.repositoryItemLookUpEdit1;
            this.colIMS4ID.FieldName = "IMS4ID";
            this.colIMS4ID.Name = "colIMS4ID";
            this.colIMS4ID.Visible = true;
            this.colIMS4ID.VisibleIndex = 5;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "DisplayName")});
			this.repositoryItemLookUpEdit1.DataSource = this.contactsBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "DisplayName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.NullText = "[Select Contact]";
            this.repositoryItemLookUpEdit1.ShowFooter = false;
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            this.repositoryItemLookUpEdit1.ValueMember = "UID";
            // 
            // contactsBindingSource
            // 
			this.contactsBindingSource.DataSource = typeof(Entities.ContactSummaryView);
            // 
            // gridColumn1
            // 
            this.gridColumn1.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 6;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "New", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit1.Buttons1"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "Assign", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", "Remove", null, true)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Title";
            this.gridColumn2.FieldName = "Title";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            // 
            // AssignCustomerGridControl
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.DataSource = typeof(LinkToMyAgent.Classes.ImportUser);
            this.Name = "AssignCustomerGridControl";
            this.Size = new System.Drawing.Size(551, 252);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
