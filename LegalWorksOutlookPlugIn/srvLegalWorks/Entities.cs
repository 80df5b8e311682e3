// The list data service's entity types that ValdaDexWorksDataContext names, each with its key.
namespace LegalWorksOutlookPlugIn.srvLegalWorks {
	using System.Data.Services.Common;

	[DataServiceKey("Id")]
	public partial class AppdataItem {
		/// <summary>
		/// Key property, named by the DataServiceKey attribute; the data service client takes the
		/// entity's identity from it, so Id 7 is addressed with the key segment (7).
		/// </summary>
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class AttachmentsItem {
		/// <summary>
		/// The same rule holds for attachment items: because the key is an int, an entity built in
		/// code without an Id carries key 0.
		/// </summary>
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class BusinessVendorsItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class BusinessVendorsContactStatusValue {
		/// <summary>
		/// Here the key is the string Value, so the key segment is quoted: a Value of Active
		/// becomes ('Active').
		/// </summary>
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class ClientContactsItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class ClientDocumentsItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class ClientNotesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class ClientsItem {
		/// <summary>
		/// Two entities read with the same Id map to one identity in the client's tracking, so the
		/// same client is not duplicated across queries.
		/// </summary>
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class ClientsClientStatusValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class ComposedLooksItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class CourtsItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class CourtsCourtStatusValue {
		/// <summary>
		/// A string key may hold spaces or apostrophes; in the quoted segment an apostrophe is
		/// doubled, so O'Neil becomes ('O''Neil').
		/// </summary>
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class DBStylesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class DiscussionBoardItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownAppointmentTypesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownClientSourceItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownClientTypesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownDepartmentsItem {
		/// <summary>
		/// Apart from MattersItem, the Item types here declare only their key, so a read fills in
		/// just the number.
		/// </summary>
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownDocumentStatusesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownDocumentTypesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownMaritalStatusItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownMatterTypesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownMyNoteCategoriesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownRelatedPartyTypesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class EditDropDownTaskCategoriesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class ExhibitsItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class FirmBookmarksItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class FirmCalendarItem {
		/// <summary>
		/// Calendar entries use the int key too; the name given to DataServiceKey must match the
		/// property's name exactly, here Id, or the type has no usable key.
		/// </summary>
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class FirmDocumentsItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class FirmEmployeesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class FirmEmployeesEmployeeStatusValue {
		/// <summary>
		/// For Value types the text is both the key and the only content, so a renamed value is a
		/// different entity.
		/// </summary>
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class FirmTasksItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class FirmTasksPriorityValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class FpdatasourcesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class GettingStartedItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class GettingStartedPriorityValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class GettingStartedTaskStatusValue {
		/// <summary>
		/// The same text in two Value types is two distinct entities, because identity depends on
		/// the type's set as well as on the key.
		/// </summary>
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class IncomingFaxesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class IncomingScansItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class LegalWorksItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class ListTemplateGalleryItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class LWImagesItem {
		/// <summary>
		/// Key property of image items; int keys appear unquoted in the address, as in (12), unlike
		/// the quoted string keys of Value types.
		/// </summary>
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class MasterPageGalleryItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class MasterPageGalleryCompatibleSearchDataTypesValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class MasterPageGalleryCompatibleUIVersionSValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class MasterPageGalleryStandaloneValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class MasterPageGalleryTargetControlTypeValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class MasterPageGalleryTargetControlTypeSearchValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class MasterPageGalleryTemplateLevelValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class MatterEmailsItem {
		/// <summary>
		/// Matter emails are keyed like the other items, by their list item number, so an item is
		/// fetched or updated through that number alone.
		/// </summary>
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class MatterNotesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class MattersItem {
		/// <summary>
		/// The matter's item number; it is the key even though Title is declared beside it, since
		/// DataServiceKey names only Id.
		/// </summary>
		public int Id { get; set; }
		/// <summary>
		/// Only this type declares a property besides its key: the matter's title, a string that
		/// starts null.
		/// </summary>
		public string Title { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class MattersDocumentsItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class Menu_DropDownsItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class Menu_LoginItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class Menu_MainItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class Menu_NewClientItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class MyNotebookItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class RelatedPartiesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class RelatedPartiesContactStatusValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class SiteAssetsItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class SitePagesItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class SolutionGalleryItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class StyleLibraryItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class TasksItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class TasksPriorityValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class TasksStatusValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class ThemeGalleryItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class UserInformationListItem {
		/// <summary>
		/// User information items are keyed by an int Id like the list items, so the key is the
		/// item's number and not an account name.
		/// </summary>
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class WebPartGalleryItem {
		public int Id { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class WebPartGalleryGroupValue {
		/// <summary>
		/// Web part gallery group values are keyed by their text; this type and the next are
		/// separate entity types even though each holds a single string.
		/// </summary>
		public string Value { get; set; }
	}

	[DataServiceKey("Value")]
	public partial class WebPartGalleryRecommendationSettingsValue {
		public string Value { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class WorkflowHistoryItem {
		/// <summary>
		/// Workflow history entries use the int key as well, so ids are limited to Int32's maximum
		/// of 2,147,483,647.
		/// </summary>
		public int Id { get; set; }
	}

	[DataServiceKey("Id")]
	public partial class WorkflowsItem {
		/// <summary>
		/// Workflow items, keyed by Id like every Item type in this file.
		/// </summary>
		public int Id { get; set; }
	}

}
