namespace LegalWorksOutlookPlugIn.srvLegalWorks {
	using System.Data.Services.Client;
	using System.CodeDom.Compiler;
	
	public class ValdaDexWorksDataContext : System.Data.Services.Client.DataServiceContext {
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<AppdataItem> _Appdata;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<AttachmentsItem> _Attachments;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<BusinessVendorsItem> _BusinessVendors;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<BusinessVendorsContactStatusValue> _BusinessVendorsContactStatus;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<ClientContactsItem> _ClientContacts;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<ClientDocumentsItem> _ClientDocuments;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<ClientNotesItem> _ClientNotes;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<ClientsItem> _Clients;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<ClientsClientStatusValue> _ClientsClientStatus;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<ComposedLooksItem> _ComposedLooks;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<CourtsItem> _Courts;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<CourtsCourtStatusValue> _CourtsCourtStatus;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<DBStylesItem> _DBStyles;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<DiscussionBoardItem> _DiscussionBoard;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownAppointmentTypesItem> _EditDropDownAppointmentTypes;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownClientSourceItem> _EditDropDownClientSource;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownClientTypesItem> _EditDropDownClientTypes;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownDepartmentsItem> _EditDropDownDepartments;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownDocumentStatusesItem> _EditDropDownDocumentStatuses;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownDocumentTypesItem> _EditDropDownDocumentTypes;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownMaritalStatusItem> _EditDropDownMaritalStatus;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownMatterTypesItem> _EditDropDownMatterTypes;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownMyNoteCategoriesItem> _EditDropDownMyNoteCategories;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownRelatedPartyTypesItem> _EditDropDownRelatedPartyTypes;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<EditDropDownTaskCategoriesItem> _EditDropDownTaskCategories;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<ExhibitsItem> _Exhibits;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<FirmBookmarksItem> _FirmBookmarks;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<FirmCalendarItem> _FirmCalendar;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<FirmDocumentsItem> _FirmDocuments;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<FirmEmployeesItem> _FirmEmployees;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<FirmEmployeesEmployeeStatusValue> _FirmEmployeesEmployeeStatus;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<FirmTasksItem> _FirmTasks;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<FirmTasksPriorityValue> _FirmTasksPriority;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<FpdatasourcesItem> _Fpdatasources;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<GettingStartedItem> _GettingStarted;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<GettingStartedPriorityValue> _GettingStartedPriority;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<GettingStartedTaskStatusValue> _GettingStartedTaskStatus;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<IncomingFaxesItem> _IncomingFaxes;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<IncomingScansItem> _IncomingScans;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<LegalWorksItem> _LegalWorks;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<ListTemplateGalleryItem> _ListTemplateGallery;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<LWImagesItem> _LWImages;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MasterPageGalleryItem> _MasterPageGallery;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MasterPageGalleryCompatibleSearchDataTypesValue> _MasterPageGalleryCompatibleSearchDataTypes;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MasterPageGalleryCompatibleUIVersionSValue> _MasterPageGalleryCompatibleUIVersionS;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MasterPageGalleryStandaloneValue> _MasterPageGalleryStandalone;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MasterPageGalleryTargetControlTypeValue> _MasterPageGalleryTargetControlType;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MasterPageGalleryTargetControlTypeSearchValue> _MasterPageGalleryTargetControlTypeSearch;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MasterPageGalleryTemplateLevelValue> _MasterPageGalleryTemplateLevel;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MatterEmailsItem> _MatterEmails;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MatterNotesItem> _MatterNotes;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MattersItem> _Matters;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MattersDocumentsItem> _MattersDocuments;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<Menu_DropDownsItem> _Menu_DropDowns;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<Menu_LoginItem> _Menu_Login;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<Menu_MainItem> _Menu_Main;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<Menu_NewClientItem> _Menu_NewClient;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<MyNotebookItem> _MyNotebook;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<RelatedPartiesItem> _RelatedParties;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<RelatedPartiesContactStatusValue> _RelatedPartiesContactStatus;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<SiteAssetsItem> _SiteAssets;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<SitePagesItem> _SitePages;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<SolutionGalleryItem> _SolutionGallery;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<StyleLibraryItem> _StyleLibrary;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<TasksItem> _Tasks;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<TasksPriorityValue> _TasksPriority;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<TasksStatusValue> _TasksStatus;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<ThemeGalleryItem> _ThemeGallery;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<UserInformationListItem> _UserInformationList;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<WebPartGalleryItem> _WebPartGallery;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<WebPartGalleryGroupValue> _WebPartGalleryGroup;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<WebPartGalleryRecommendationSettingsValue> _WebPartGalleryRecommendationSettings;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<WorkflowHistoryItem> _WorkflowHistory;
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		private DataServiceQuery<WorkflowsItem> _Workflows;
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public ValdaDexWorksDataContext(System.Uri serviceRoot) : 
				base(serviceRoot) {
			this.ResolveName = new System.Func<System.Type, string>(this.ResolveNameFromType);
			this.ResolveType = new System.Func<string, System.Type>(this.ResolveTypeFromName);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		protected System.Type ResolveTypeFromName(string typeName) {
			if ((typeName.StartsWith("Microsoft.SharePoint.DataService", System.StringComparison.Ordinal) == true)) {
				return this.GetType().Assembly.GetType(("LegalWorksOutlookPlugIn.srvLegalWorks" + typeName.Substring(32)), false);
			}
			else {
				return null;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		protected string ResolveNameFromType(System.Type clientType) {
			if ((clientType.Namespace.Equals("LegalWorksOutlookPlugIn.srvLegalWorks", System.StringComparison.Ordinal) == true)) {
				return ("Microsoft.SharePoint.DataService." + clientType.Name);
			}
			else {
				return null;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<AppdataItem> Appdata {
			get {
				if ((this._Appdata == null)) {
					this._Appdata = this.CreateQuery<AppdataItem>("Appdata");
				}
				return this._Appdata;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<AttachmentsItem> Attachments {
			get {
				if ((this._Attachments == null)) {
					this._Attachments = this.CreateQuery<AttachmentsItem>("Attachments");
				}
				return this._Attachments;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<BusinessVendorsItem> BusinessVendors {
			get {
				if ((this._BusinessVendors == null)) {
					this._BusinessVendors = this.CreateQuery<BusinessVendorsItem>("BusinessVendors");
				}
				return this._BusinessVendors;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<BusinessVendorsContactStatusValue> BusinessVendorsContactStatus {
			get {
				if ((this._BusinessVendorsContactStatus == null)) {
					this._BusinessVendorsContactStatus = this.CreateQuery<BusinessVendorsContactStatusValue>("BusinessVendorsContactStatus");
				}
				return this._BusinessVendorsContactStatus;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<ClientContactsItem> ClientContacts {
			get {
				if ((this._ClientContacts == null)) {
					this._ClientContacts = this.CreateQuery<ClientContactsItem>("ClientContacts");
				}
				return this._ClientContacts;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<ClientDocumentsItem> ClientDocuments {
			get {
				if ((this._ClientDocuments == null)) {
					this._ClientDocuments = this.CreateQuery<ClientDocumentsItem>("ClientDocuments");
				}
				return this._ClientDocuments;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<ClientNotesItem> ClientNotes {
			get {
				if ((this._ClientNotes == null)) {
					this._ClientNotes = this.CreateQuery<ClientNotesItem>("ClientNotes");
				}
				return this._ClientNotes;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<ClientsItem> Clients {
			get {
				if ((this._Clients == null)) {
					this._Clients = this.CreateQuery<ClientsItem>("Clients");
				}
				return this._Clients;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<ClientsClientStatusValue> ClientsClientStatus {
			get {
				if ((this._ClientsClientStatus == null)) {
					this._ClientsClientStatus = this.CreateQuery<ClientsClientStatusValue>("ClientsClientStatus");
				}
				return this._ClientsClientStatus;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<ComposedLooksItem> ComposedLooks {
			get {
				if ((this._ComposedLooks == null)) {
					this._ComposedLooks = this.CreateQuery<ComposedLooksItem>("ComposedLooks");
				}
				return this._ComposedLooks;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<CourtsItem> Courts {
			get {
				if ((this._Courts == null)) {
					this._Courts = this.CreateQuery<CourtsItem>("Courts");
				}
				return this._Courts;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<CourtsCourtStatusValue> CourtsCourtStatus {
			get {
				if ((this._CourtsCourtStatus == null)) {
					this._CourtsCourtStatus = this.CreateQuery<CourtsCourtStatusValue>("CourtsCourtStatus");
				}
				return this._CourtsCourtStatus;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<DBStylesItem> DBStyles {
			get {
				if ((this._DBStyles == null)) {
					this._DBStyles = this.CreateQuery<DBStylesItem>("DBStyles");
				}
				return this._DBStyles;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<DiscussionBoardItem> DiscussionBoard {
			get {
				if ((this._DiscussionBoard == null)) {
					this._DiscussionBoard = this.CreateQuery<DiscussionBoardItem>("DiscussionBoard");
				}
				return this._DiscussionBoard;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownAppointmentTypesItem> EditDropDownAppointmentTypes {
			get {
				if ((this._EditDropDownAppointmentTypes == null)) {
					this._EditDropDownAppointmentTypes = this.CreateQuery<EditDropDownAppointmentTypesItem>("EditDropDownAppointmentTypes");
				}
				return this._EditDropDownAppointmentTypes;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownClientSourceItem> EditDropDownClientSource {
			get {
				if ((this._EditDropDownClientSource == null)) {
					this._EditDropDownClientSource = this.CreateQuery<EditDropDownClientSourceItem>("EditDropDownClientSource");
				}
				return this._EditDropDownClientSource;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownClientTypesItem> EditDropDownClientTypes {
			get {
				if ((this._EditDropDownClientTypes == null)) {
					this._EditDropDownClientTypes = this.CreateQuery<EditDropDownClientTypesItem>("EditDropDownClientTypes");
				}
				return this._EditDropDownClientTypes;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownDepartmentsItem> EditDropDownDepartments {
			get {
				if ((this._EditDropDownDepartments == null)) {
					this._EditDropDownDepartments = this.CreateQuery<EditDropDownDepartmentsItem>("EditDropDownDepartments");
				}
				return this._EditDropDownDepartments;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownDocumentStatusesItem> EditDropDownDocumentStatuses {
			get {
				if ((this._EditDropDownDocumentStatuses == null)) {
					this._EditDropDownDocumentStatuses = this.CreateQuery<EditDropDownDocumentStatusesItem>("EditDropDownDocumentStatuses");
				}
				return this._EditDropDownDocumentStatuses;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownDocumentTypesItem> EditDropDownDocumentTypes {
			get {
				if ((this._EditDropDownDocumentTypes == null)) {
					this._EditDropDownDocumentTypes = this.CreateQuery<EditDropDownDocumentTypesItem>("EditDropDownDocumentTypes");
				}
				return this._EditDropDownDocumentTypes;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownMaritalStatusItem> EditDropDownMaritalStatus {
			get {
				if ((this._EditDropDownMaritalStatus == null)) {
					this._EditDropDownMaritalStatus = this.CreateQuery<EditDropDownMaritalStatusItem>("EditDropDownMaritalStatus");
				}
				return this._EditDropDownMaritalStatus;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownMatterTypesItem> EditDropDownMatterTypes {
			get {
				if ((this._EditDropDownMatterTypes == null)) {
					this._EditDropDownMatterTypes = this.CreateQuery<EditDropDownMatterTypesItem>("EditDropDownMatterTypes");
				}
				return this._EditDropDownMatterTypes;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownMyNoteCategoriesItem> EditDropDownMyNoteCategories {
			get {
				if ((this._EditDropDownMyNoteCategories == null)) {
					this._EditDropDownMyNoteCategories = this.CreateQuery<EditDropDownMyNoteCategoriesItem>("EditDropDownMyNoteCategories");
				}
				return this._EditDropDownMyNoteCategories;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownRelatedPartyTypesItem> EditDropDownRelatedPartyTypes {
			get {
				if ((this._EditDropDownRelatedPartyTypes == null)) {
					this._EditDropDownRelatedPartyTypes = this.CreateQuery<EditDropDownRelatedPartyTypesItem>("EditDropDownRelatedPartyTypes");
				}
				return this._EditDropDownRelatedPartyTypes;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<EditDropDownTaskCategoriesItem> EditDropDownTaskCategories {
			get {
				if ((this._EditDropDownTaskCategories == null)) {
					this._EditDropDownTaskCategories = this.CreateQuery<EditDropDownTaskCategoriesItem>("EditDropDownTaskCategories");
				}
				return this._EditDropDownTaskCategories;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<ExhibitsItem> Exhibits {
			get {
				if ((this._Exhibits == null)) {
					this._Exhibits = this.CreateQuery<ExhibitsItem>("Exhibits");
				}
				return this._Exhibits;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<FirmBookmarksItem> FirmBookmarks {
			get {
				if ((this._FirmBookmarks == null)) {
					this._FirmBookmarks = this.CreateQuery<FirmBookmarksItem>("FirmBookmarks");
				}
				return this._FirmBookmarks;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<FirmCalendarItem> FirmCalendar {
			get {
				if ((this._FirmCalendar == null)) {
					this._FirmCalendar = this.CreateQuery<FirmCalendarItem>("FirmCalendar");
				}
				return this._FirmCalendar;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<FirmDocumentsItem> FirmDocuments {
			get {
				if ((this._FirmDocuments == null)) {
					this._FirmDocuments = this.CreateQuery<FirmDocumentsItem>("FirmDocuments");
				}
				return this._FirmDocuments;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<FirmEmployeesItem> FirmEmployees {
			get {
				if ((this._FirmEmployees == null)) {
					this._FirmEmployees = this.CreateQuery<FirmEmployeesItem>("FirmEmployees");
				}
				return this._FirmEmployees;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<FirmEmployeesEmployeeStatusValue> FirmEmployeesEmployeeStatus {
			get {
				if ((this._FirmEmployeesEmployeeStatus == null)) {
					this._FirmEmployeesEmployeeStatus = this.CreateQuery<FirmEmployeesEmployeeStatusValue>("FirmEmployeesEmployeeStatus");
				}
				return this._FirmEmployeesEmployeeStatus;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<FirmTasksItem> FirmTasks {
			get {
				if ((this._FirmTasks == null)) {
					this._FirmTasks = this.CreateQuery<FirmTasksItem>("FirmTasks");
				}
				return this._FirmTasks;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<FirmTasksPriorityValue> FirmTasksPriority {
			get {
				if ((this._FirmTasksPriority == null)) {
					this._FirmTasksPriority = this.CreateQuery<FirmTasksPriorityValue>("FirmTasksPriority");
				}
				return this._FirmTasksPriority;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<FpdatasourcesItem> Fpdatasources {
			get {
				if ((this._Fpdatasources == null)) {
					this._Fpdatasources = this.CreateQuery<FpdatasourcesItem>("Fpdatasources");
				}
				return this._Fpdatasources;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<GettingStartedItem> GettingStarted {
			get {
				if ((this._GettingStarted == null)) {
					this._GettingStarted = this.CreateQuery<GettingStartedItem>("GettingStarted");
				}
				return this._GettingStarted;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<GettingStartedPriorityValue> GettingStartedPriority {
			get {
				if ((this._GettingStartedPriority == null)) {
					this._GettingStartedPriority = this.CreateQuery<GettingStartedPriorityValue>("GettingStartedPriority");
				}
				return this._GettingStartedPriority;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<GettingStartedTaskStatusValue> GettingStartedTaskStatus {
			get {
				if ((this._GettingStartedTaskStatus == null)) {
					this._GettingStartedTaskStatus = this.CreateQuery<GettingStartedTaskStatusValue>("GettingStartedTaskStatus");
				}
				return this._GettingStartedTaskStatus;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<IncomingFaxesItem> IncomingFaxes {
			get {
				if ((this._IncomingFaxes == null)) {
					this._IncomingFaxes = this.CreateQuery<IncomingFaxesItem>("IncomingFaxes");
				}
				return this._IncomingFaxes;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<IncomingScansItem> IncomingScans {
			get {
				if ((this._IncomingScans == null)) {
					this._IncomingScans = this.CreateQuery<IncomingScansItem>("IncomingScans");
				}
				return this._IncomingScans;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<LegalWorksItem> LegalWorks {
			get {
				if ((this._LegalWorks == null)) {
					this._LegalWorks = this.CreateQuery<LegalWorksItem>("LegalWorks");
				}
				return this._LegalWorks;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<ListTemplateGalleryItem> ListTemplateGallery {
			get {
				if ((this._ListTemplateGallery == null)) {
					this._ListTemplateGallery = this.CreateQuery<ListTemplateGalleryItem>("ListTemplateGallery");
				}
				return this._ListTemplateGallery;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<LWImagesItem> LWImages {
			get {
				if ((this._LWImages == null)) {
					this._LWImages = this.CreateQuery<LWImagesItem>("LWImages");
				}
				return this._LWImages;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MasterPageGalleryItem> MasterPageGallery {
			get {
				if ((this._MasterPageGallery == null)) {
					this._MasterPageGallery = this.CreateQuery<MasterPageGalleryItem>("MasterPageGallery");
				}
				return this._MasterPageGallery;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MasterPageGalleryCompatibleSearchDataTypesValue> MasterPageGalleryCompatibleSearchDataTypes {
			get {
				if ((this._MasterPageGalleryCompatibleSearchDataTypes == null)) {
					this._MasterPageGalleryCompatibleSearchDataTypes = this.CreateQuery<MasterPageGalleryCompatibleSearchDataTypesValue>("MasterPageGalleryCompatibleSearchDataTypes");
				}
				return this._MasterPageGalleryCompatibleSearchDataTypes;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MasterPageGalleryCompatibleUIVersionSValue> MasterPageGalleryCompatibleUIVersionS {
			get {
				if ((this._MasterPageGalleryCompatibleUIVersionS == null)) {
					this._MasterPageGalleryCompatibleUIVersionS = this.CreateQuery<MasterPageGalleryCompatibleUIVersionSValue>("MasterPageGalleryCompatibleUIVersionS");
				}
				return this._MasterPageGalleryCompatibleUIVersionS;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MasterPageGalleryStandaloneValue> MasterPageGalleryStandalone {
			get {
				if ((this._MasterPageGalleryStandalone == null)) {
					this._MasterPageGalleryStandalone = this.CreateQuery<MasterPageGalleryStandaloneValue>("MasterPageGalleryStandalone");
				}
				return this._MasterPageGalleryStandalone;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MasterPageGalleryTargetControlTypeValue> MasterPageGalleryTargetControlType {
			get {
				if ((this._MasterPageGalleryTargetControlType == null)) {
					this._MasterPageGalleryTargetControlType = this.CreateQuery<MasterPageGalleryTargetControlTypeValue>("MasterPageGalleryTargetControlType");
				}
				return this._MasterPageGalleryTargetControlType;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MasterPageGalleryTargetControlTypeSearchValue> MasterPageGalleryTargetControlTypeSearch {
			get {
				if ((this._MasterPageGalleryTargetControlTypeSearch == null)) {
					this._MasterPageGalleryTargetControlTypeSearch = this.CreateQuery<MasterPageGalleryTargetControlTypeSearchValue>("MasterPageGalleryTargetControlTypeSearch");
				}
				return this._MasterPageGalleryTargetControlTypeSearch;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MasterPageGalleryTemplateLevelValue> MasterPageGalleryTemplateLevel {
			get {
				if ((this._MasterPageGalleryTemplateLevel == null)) {
					this._MasterPageGalleryTemplateLevel = this.CreateQuery<MasterPageGalleryTemplateLevelValue>("MasterPageGalleryTemplateLevel");
				}
				return this._MasterPageGalleryTemplateLevel;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MatterEmailsItem> MatterEmails {
			get {
				if ((this._MatterEmails == null)) {
					this._MatterEmails = this.CreateQuery<MatterEmailsItem>("MatterEmails");
				}
				return this._MatterEmails;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MatterNotesItem> MatterNotes {
			get {
				if ((this._MatterNotes == null)) {
					this._MatterNotes = this.CreateQuery<MatterNotesItem>("MatterNotes");
				}
				return this._MatterNotes;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MattersItem> Matters {
			get {
				if ((this._Matters == null)) {
					this._Matters = this.CreateQuery<MattersItem>("Matters");
				}
				return this._Matters;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MattersDocumentsItem> MattersDocuments {
			get {
				if ((this._MattersDocuments == null)) {
					this._MattersDocuments = this.CreateQuery<MattersDocumentsItem>("MattersDocuments");
				}
				return this._MattersDocuments;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<Menu_DropDownsItem> Menu_DropDowns {
			get {
				if ((this._Menu_DropDowns == null)) {
					this._Menu_DropDowns = this.CreateQuery<Menu_DropDownsItem>("Menu_DropDowns");
				}
				return this._Menu_DropDowns;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<Menu_LoginItem> Menu_Login {
			get {
				if ((this._Menu_Login == null)) {
					this._Menu_Login = this.CreateQuery<Menu_LoginItem>("Menu_Login");
				}
				return this._Menu_Login;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<Menu_MainItem> Menu_Main {
			get {
				if ((this._Menu_Main == null)) {
					this._Menu_Main = this.CreateQuery<Menu_MainItem>("Menu_Main");
				}
				return this._Menu_Main;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<Menu_NewClientItem> Menu_NewClient {
			get {
				if ((this._Menu_NewClient == null)) {
					this._Menu_NewClient = this.CreateQuery<Menu_NewClientItem>("Menu_NewClient");
				}
				return this._Menu_NewClient;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<MyNotebookItem> MyNotebook {
			get {
				if ((this._MyNotebook == null)) {
					this._MyNotebook = this.CreateQuery<MyNotebookItem>("MyNotebook");
				}
				return this._MyNotebook;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<RelatedPartiesItem> RelatedParties {
			get {
				if ((this._RelatedParties == null)) {
					this._RelatedParties = this.CreateQuery<RelatedPartiesItem>("RelatedParties");
				}
				return this._RelatedParties;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<RelatedPartiesContactStatusValue> RelatedPartiesContactStatus {
			get {
				if ((this._RelatedPartiesContactStatus == null)) {
					this._RelatedPartiesContactStatus = this.CreateQuery<RelatedPartiesContactStatusValue>("RelatedPartiesContactStatus");
				}
				return this._RelatedPartiesContactStatus;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<SiteAssetsItem> SiteAssets {
			get {
				if ((this._SiteAssets == null)) {
					this._SiteAssets = this.CreateQuery<SiteAssetsItem>("SiteAssets");
				}
				return this._SiteAssets;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<SitePagesItem> SitePages {
			get {
				if ((this._SitePages == null)) {
					this._SitePages = this.CreateQuery<SitePagesItem>("SitePages");
				}
				return this._SitePages;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<SolutionGalleryItem> SolutionGallery {
			get {
				if ((this._SolutionGallery == null)) {
					this._SolutionGallery = this.CreateQuery<SolutionGalleryItem>("SolutionGallery");
				}
				return this._SolutionGallery;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<StyleLibraryItem> StyleLibrary {
			get {
				if ((this._StyleLibrary == null)) {
					this._StyleLibrary = this.CreateQuery<StyleLibraryItem>("StyleLibrary");
				}
				return this._StyleLibrary;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<TasksItem> Tasks {
			get {
				if ((this._Tasks == null)) {
					this._Tasks = this.CreateQuery<TasksItem>("Tasks");
				}
				return this._Tasks;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<TasksPriorityValue> TasksPriority {
			get {
				if ((this._TasksPriority == null)) {
					this._TasksPriority = this.CreateQuery<TasksPriorityValue>("TasksPriority");
				}
				return this._TasksPriority;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<TasksStatusValue> TasksStatus {
			get {
				if ((this._TasksStatus == null)) {
					this._TasksStatus = this.CreateQuery<TasksStatusValue>("TasksStatus");
				}
				return this._TasksStatus;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<ThemeGalleryItem> ThemeGallery {
			get {
				if ((this._ThemeGallery == null)) {
					this._ThemeGallery = this.CreateQuery<ThemeGalleryItem>("ThemeGallery");
				}
				return this._ThemeGallery;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<UserInformationListItem> UserInformationList {
			get {
				if ((this._UserInformationList == null)) {
					this._UserInformationList = this.CreateQuery<UserInformationListItem>("UserInformationList");
				}
				return this._UserInformationList;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<WebPartGalleryItem> WebPartGallery {
			get {
				if ((this._WebPartGallery == null)) {
					this._WebPartGallery = this.CreateQuery<WebPartGalleryItem>("WebPartGallery");
				}
				return this._WebPartGallery;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<WebPartGalleryGroupValue> WebPartGalleryGroup {
			get {
				if ((this._WebPartGalleryGroup == null)) {
					this._WebPartGalleryGroup = this.CreateQuery<WebPartGalleryGroupValue>("WebPartGalleryGroup");
				}
				return this._WebPartGalleryGroup;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<WebPartGalleryRecommendationSettingsValue> WebPartGalleryRecommendationSettings {
			get {
				if ((this._WebPartGalleryRecommendationSettings == null)) {
					this._WebPartGalleryRecommendationSettings = this.CreateQuery<WebPartGalleryRecommendationSettingsValue>("WebPartGalleryRecommendationSettings");
				}
				return this._WebPartGalleryRecommendationSettings;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<WorkflowHistoryItem> WorkflowHistory {
			get {
				if ((this._WorkflowHistory == null)) {
					this._WorkflowHistory = this.CreateQuery<WorkflowHistoryItem>("WorkflowHistory");
				}
				return this._WorkflowHistory;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public DataServiceQuery<WorkflowsItem> Workflows {
			get {
				if ((this._Workflows == null)) {
					this._Workflows = this.CreateQuery<WorkflowsItem>("Workflows");
				}
				return this._Workflows;
			}
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToAppdata(AppdataItem appdataItem) {
			this.AddObject("Appdata", appdataItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToAttachments(AttachmentsItem attachmentsItem) {
			this.AddObject("Attachments", attachmentsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToBusinessVendors(BusinessVendorsItem businessVendorsItem) {
			this.AddObject("BusinessVendors", businessVendorsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToBusinessVendorsContactStatus(BusinessVendorsContactStatusValue businessVendorsContactStatusValue) {
			this.AddObject("BusinessVendorsContactStatus", businessVendorsContactStatusValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToClientContacts(ClientContactsItem clientContactsItem) {
			this.AddObject("ClientContacts", clientContactsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToClientDocuments(ClientDocumentsItem clientDocumentsItem) {
			this.AddObject("ClientDocuments", clientDocumentsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToClientNotes(ClientNotesItem clientNotesItem) {
			this.AddObject("ClientNotes", clientNotesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToClients(ClientsItem clientsItem) {
			this.AddObject("Clients", clientsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToClientsClientStatus(ClientsClientStatusValue clientsClientStatusValue) {
			this.AddObject("ClientsClientStatus", clientsClientStatusValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToComposedLooks(ComposedLooksItem composedLooksItem) {
			this.AddObject("ComposedLooks", composedLooksItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToCourts(CourtsItem courtsItem) {
			this.AddObject("Courts", courtsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToCourtsCourtStatus(CourtsCourtStatusValue courtsCourtStatusValue) {
			this.AddObject("CourtsCourtStatus", courtsCourtStatusValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToDBStyles(DBStylesItem dBStylesItem) {
			this.AddObject("DBStyles", dBStylesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToDiscussionBoard(DiscussionBoardItem discussionBoardItem) {
			this.AddObject("DiscussionBoard", discussionBoardItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownAppointmentTypes(EditDropDownAppointmentTypesItem editDropDownAppointmentTypesItem) {
			this.AddObject("EditDropDownAppointmentTypes", editDropDownAppointmentTypesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownClientSource(EditDropDownClientSourceItem editDropDownClientSourceItem) {
			this.AddObject("EditDropDownClientSource", editDropDownClientSourceItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownClientTypes(EditDropDownClientTypesItem editDropDownClientTypesItem) {
			this.AddObject("EditDropDownClientTypes", editDropDownClientTypesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownDepartments(EditDropDownDepartmentsItem editDropDownDepartmentsItem) {
			this.AddObject("EditDropDownDepartments", editDropDownDepartmentsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownDocumentStatuses(EditDropDownDocumentStatusesItem editDropDownDocumentStatusesItem) {
			this.AddObject("EditDropDownDocumentStatuses", editDropDownDocumentStatusesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownDocumentTypes(EditDropDownDocumentTypesItem editDropDownDocumentTypesItem) {
			this.AddObject("EditDropDownDocumentTypes", editDropDownDocumentTypesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownMaritalStatus(EditDropDownMaritalStatusItem editDropDownMaritalStatusItem) {
			this.AddObject("EditDropDownMaritalStatus", editDropDownMaritalStatusItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownMatterTypes(EditDropDownMatterTypesItem editDropDownMatterTypesItem) {
			this.AddObject("EditDropDownMatterTypes", editDropDownMatterTypesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownMyNoteCategories(EditDropDownMyNoteCategoriesItem editDropDownMyNoteCategoriesItem) {
			this.AddObject("EditDropDownMyNoteCategories", editDropDownMyNoteCategoriesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownRelatedPartyTypes(EditDropDownRelatedPartyTypesItem editDropDownRelatedPartyTypesItem) {
			this.AddObject("EditDropDownRelatedPartyTypes", editDropDownRelatedPartyTypesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToEditDropDownTaskCategories(EditDropDownTaskCategoriesItem editDropDownTaskCategoriesItem) {
			this.AddObject("EditDropDownTaskCategories", editDropDownTaskCategoriesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToExhibits(ExhibitsItem exhibitsItem) {
			this.AddObject("Exhibits", exhibitsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToFirmBookmarks(FirmBookmarksItem firmBookmarksItem) {
			this.AddObject("FirmBookmarks", firmBookmarksItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToFirmCalendar(FirmCalendarItem firmCalendarItem) {
			this.AddObject("FirmCalendar", firmCalendarItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToFirmDocuments(FirmDocumentsItem firmDocumentsItem) {
			this.AddObject("FirmDocuments", firmDocumentsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToFirmEmployees(FirmEmployeesItem firmEmployeesItem) {
			this.AddObject("FirmEmployees", firmEmployeesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToFirmEmployeesEmployeeStatus(FirmEmployeesEmployeeStatusValue firmEmployeesEmployeeStatusValue) {
			this.AddObject("FirmEmployeesEmployeeStatus", firmEmployeesEmployeeStatusValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToFirmTasks(FirmTasksItem firmTasksItem) {
			this.AddObject("FirmTasks", firmTasksItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToFirmTasksPriority(FirmTasksPriorityValue firmTasksPriorityValue) {
			this.AddObject("FirmTasksPriority", firmTasksPriorityValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToFpdatasources(FpdatasourcesItem fpdatasourcesItem) {
			this.AddObject("Fpdatasources", fpdatasourcesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToGettingStarted(GettingStartedItem gettingStartedItem) {
			this.AddObject("GettingStarted", gettingStartedItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToGettingStartedPriority(GettingStartedPriorityValue gettingStartedPriorityValue) {
			this.AddObject("GettingStartedPriority", gettingStartedPriorityValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToGettingStartedTaskStatus(GettingStartedTaskStatusValue gettingStartedTaskStatusValue) {
			this.AddObject("GettingStartedTaskStatus", gettingStartedTaskStatusValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToIncomingFaxes(IncomingFaxesItem incomingFaxesItem) {
			this.AddObject("IncomingFaxes", incomingFaxesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToIncomingScans(IncomingScansItem incomingScansItem) {
			this.AddObject("IncomingScans", incomingScansItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToLegalWorks(LegalWorksItem legalWorksItem) {
			this.AddObject("LegalWorks", legalWorksItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToListTemplateGallery(ListTemplateGalleryItem listTemplateGalleryItem) {
			this.AddObject("ListTemplateGallery", listTemplateGalleryItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToLWImages(LWImagesItem lWImagesItem) {
			this.AddObject("LWImages", lWImagesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMasterPageGallery(MasterPageGalleryItem masterPageGalleryItem) {
			this.AddObject("MasterPageGallery", masterPageGalleryItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMasterPageGalleryCompatibleSearchDataTypes(MasterPageGalleryCompatibleSearchDataTypesValue masterPageGalleryCompatibleSearchDataTypesValue) {
			this.AddObject("MasterPageGalleryCompatibleSearchDataTypes", masterPageGalleryCompatibleSearchDataTypesValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMasterPageGalleryCompatibleUIVersionS(MasterPageGalleryCompatibleUIVersionSValue masterPageGalleryCompatibleUIVersionSValue) {
			this.AddObject("MasterPageGalleryCompatibleUIVersionS", masterPageGalleryCompatibleUIVersionSValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMasterPageGalleryStandalone(MasterPageGalleryStandaloneValue masterPageGalleryStandaloneValue) {
			this.AddObject("MasterPageGalleryStandalone", masterPageGalleryStandaloneValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMasterPageGalleryTargetControlType(MasterPageGalleryTargetControlTypeValue masterPageGalleryTargetControlTypeValue) {
			this.AddObject("MasterPageGalleryTargetControlType", masterPageGalleryTargetControlTypeValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMasterPageGalleryTargetControlTypeSearch(MasterPageGalleryTargetControlTypeSearchValue masterPageGalleryTargetControlTypeSearchValue) {
			this.AddObject("MasterPageGalleryTargetControlTypeSearch", masterPageGalleryTargetControlTypeSearchValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMasterPageGalleryTemplateLevel(MasterPageGalleryTemplateLevelValue masterPageGalleryTemplateLevelValue) {
			this.AddObject("MasterPageGalleryTemplateLevel", masterPageGalleryTemplateLevelValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMatterEmails(MatterEmailsItem matterEmailsItem) {
			this.AddObject("MatterEmails", matterEmailsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMatterNotes(MatterNotesItem matterNotesItem) {
			this.AddObject("MatterNotes", matterNotesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMatters(MattersItem mattersItem) {
			this.AddObject("Matters", mattersItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMattersDocuments(MattersDocumentsItem mattersDocumentsItem) {
			this.AddObject("MattersDocuments", mattersDocumentsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMenu_DropDowns(Menu_DropDownsItem menu_DropDownsItem) {
			this.AddObject("Menu_DropDowns", menu_DropDownsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMenu_Login(Menu_LoginItem menu_LoginItem) {
			this.AddObject("Menu_Login", menu_LoginItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMenu_Main(Menu_MainItem menu_MainItem) {
			this.AddObject("Menu_Main", menu_MainItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMenu_NewClient(Menu_NewClientItem menu_NewClientItem) {
			this.AddObject("Menu_NewClient", menu_NewClientItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToMyNotebook(MyNotebookItem myNotebookItem) {
			this.AddObject("MyNotebook", myNotebookItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToRelatedParties(RelatedPartiesItem relatedPartiesItem) {
			this.AddObject("RelatedParties", relatedPartiesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToRelatedPartiesContactStatus(RelatedPartiesContactStatusValue relatedPartiesContactStatusValue) {
			this.AddObject("RelatedPartiesContactStatus", relatedPartiesContactStatusValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToSiteAssets(SiteAssetsItem siteAssetsItem) {
			this.AddObject("SiteAssets", siteAssetsItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToSitePages(SitePagesItem sitePagesItem) {
			this.AddObject("SitePages", sitePagesItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToSolutionGallery(SolutionGalleryItem solutionGalleryItem) {
			this.AddObject("SolutionGallery", solutionGalleryItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToStyleLibrary(StyleLibraryItem styleLibraryItem) {
			this.AddObject("StyleLibrary", styleLibraryItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToTasks(TasksItem tasksItem) {
			this.AddObject("Tasks", tasksItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToTasksPriority(TasksPriorityValue tasksPriorityValue) {
			this.AddObject("TasksPriority", tasksPriorityValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToTasksStatus(TasksStatusValue tasksStatusValue) {
			this.AddObject("TasksStatus", tasksStatusValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToThemeGallery(ThemeGalleryItem themeGalleryItem) {
			this.AddObject("ThemeGallery", themeGalleryItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToUserInformationList(UserInformationListItem userInformationListItem) {
			this.AddObject("UserInformationList", userInformationListItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToWebPartGallery(WebPartGalleryItem webPartGalleryItem) {
			this.AddObject("WebPartGallery", webPartGalleryItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToWebPartGalleryGroup(WebPartGalleryGroupValue webPartGalleryGroupValue) {
			this.AddObject("WebPartGalleryGroup", webPartGalleryGroupValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToWebPartGalleryRecommendationSettings(WebPartGalleryRecommendationSettingsValue webPartGalleryRecommendationSettingsValue) {
			this.AddObject("WebPartGalleryRecommendationSettings", webPartGalleryRecommendationSettingsValue);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToWorkflowHistory(WorkflowHistoryItem workflowHistoryItem) {
			this.AddObject("WorkflowHistory", workflowHistoryItem);
		}
		
		[GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
		public void AddToWorkflows(WorkflowsItem workflowsItem) {
			this.AddObject("Workflows", workflowsItem);
		}
	}
}
