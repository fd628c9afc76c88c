/*
 * Looks up localized message strings by key from the assembly's embedded resources. A single
 * ResourceManager is created on the first access to Resource and reused for every later lookup.
 * The static Culture applies to all lookups that follow. GetString returns the resource text for a
 * key, or the key itself when no entry is found, so a missing entry yields readable text rather
 * than null. The static fields are the keys: each holds the string passed to GetString, which for
 * most of them is the field's own name.
 */
using System;
using System.Globalization;
using System.Resources;

namespace ZalveTia.Data
{
	internal partial class InternationalResources
	{
		/// <summary>
		/// Null until Resource is first read; it is created then and not replaced afterwards.
		/// </summary>
		private static ResourceManager resourceMan;
		/// <summary>
		/// Null by default. ResourceManager treats a null culture as the current UI culture, so
		/// lookups follow the thread's UI language until Culture is set.
		/// </summary>
		private static CultureInfo resourceCulture;

		/// <summary>
		/// Returns the same lazily created manager that GetString uses, so direct lookups through
		/// it see the same entries.
		/// </summary>
		internal static ResourceManager Resource
		{
			get
			{
				if (object.ReferenceEquals(InternationalResources.resourceMan, null))
				{
					// Created on first use with a fixed base name in this class's assembly; later
					// reads return this instance.
					InternationalResources.resourceMan = new ResourceManager("SuperMapData.Resources", typeof(InternationalResources).Assembly);
				}
				return InternationalResources.resourceMan;
			}
		}

		/// <summary>
		/// Reads return null until a culture is assigned, and assigning null restores the
		/// current-UI-culture behaviour.
		/// </summary>
		internal static CultureInfo Culture
		{
			get
			{
				return InternationalResources.resourceCulture;
			}
			set
			{
				// The setting is static, so a change affects every later GetString call in the
				// process, not just the caller's.
				InternationalResources.resourceCulture = value;
			}
		}

		/// <summary>
		/// Gets the message of a key in the current culture, or the key itself where the resource
		/// has none.
		/// </summary>
		internal static string GetString(string key)
		{
			// For example, GetString(ArgumentIsNull) looks up "ArgumentIsNull" in the set culture;
			// if no entry is found, the ?? returns "ArgumentIsNull" itself.
			return InternationalResources.Resource.GetString(key, InternationalResources.resourceCulture) ?? key;
		}

		/// <summary>
		/// Each field is static readonly, so the key strings are fixed once the type is
		/// initialised, and callers pass the field rather than a literal.
		/// </summary>
		internal static readonly string MustBeRegion = "MustBeRegion";

		internal static readonly string ProductionName = "ProductionName";

		internal static readonly string ProductionVersion = "ProductionVersion";

		/// <summary>
		/// The Production keys are looked up the same way as the error keys; GetString has no
		/// special case for them.
		/// </summary>
		internal static readonly string ProductionAdditionMessage = "ProductionAdditionMessage";

		/// <summary>
		/// Unlike its neighbours, the value is a sentence rather than a short name.
		/// GetString(NotImplemented) therefore looks up that whole sentence as the key and, when no
		/// entry has it, returns the sentence unchanged.
		/// </summary>
		internal static readonly string NotImplemented = "The method is not implemented.";

		internal static readonly string ArgumentOutOfRange = "ArgumentOutOfRange";

		/// <summary>
		/// Used by BELMEVANPolygonStyle3D.Clone when the native handle is null.
		/// </summary>
		internal static readonly string InnerHandleNull = "InnerHandelNull";

		internal static readonly string ArgumentInvalid = "ArgumentInvalid";

		internal static readonly string ArgumentGeometryTypeInvalid = "ArgumentGeometryTypeInvalid";

		internal static readonly string ArgumentDatasetOrRecordsetTypeInvalid = "ArgumentDatasetOrRecordsetTypeInvalid";

		internal static readonly string ArgumentDatasetOrRecordsetTypeInvalidMustBeRegion = "ArgumentDatasetOrRecordsetTypeInvalidMustBeRegion";

		internal static readonly string DirectoryNotFound = "DirectoryNotFound";

		internal static readonly string IsReadOnly_CannotModify = "IsReadOnly_CannotModify";

		internal static readonly string SourceAndTargetFilesCountMustEqual = "SourceAndTargetFilesCountMustEqual";

		internal static readonly string UnsupportedType = "UnsupportedType";

		internal static readonly string MustBeTheSameType = "MustBeTheSameType";

		internal static readonly string MustBeLine = "MustBeLine";

		internal static readonly string MustBePoint = "MustBePoint";

		internal static readonly string MustBeTabular = "MustBeTabular";

		internal static readonly string CannotBeNullOrDisposed = "CannotBeNullOrDisposed";

		internal static readonly string StringIsNull = "StringIsNull";

		internal static readonly string StringIsEmpty = "StringIsEmpty";

		/// <summary>
		/// SpecifiedNameNotExists and SpecifiedNameNotExist below are separate keys, each needing
		/// its own entry; a lookup of one never returns the other's text.
		/// </summary>
		internal static readonly string SpecifiedNameNotExists = "SpecifiedNameNotExists";

		internal static readonly string CannotLessZero = "CannotLessZero";

		internal static readonly string InvalidValue = "InvalidValue";

		internal static readonly string Invalid_Ratio = "Invalid_Ratio";

		internal static readonly string Object_Cannot_Dispose = "Object_Cannot_Dispose";

		internal static readonly string CannotDispose = "CannotDispose";

		internal static readonly string InvalidName_OutOfRange = "InvalidName_OutOfRange";

		internal static readonly string InvalidName_InvalidChar = "InvalidName_InvalidChar";

		internal static readonly string InvalidName_PrefixError = "InvalidName_PrefixError";

		internal static readonly string SpecifiedNameNotExist = "SpecifiedNameNotExist";

		internal static readonly string UnsupportedOperation = "UnsupportedOperation";

		internal static readonly string CannotBeEmpty = "CannotBeEmpty";

		/// <summary>
		/// ResourceManager matches names case-sensitively by default, so the lower-case n in this
		/// key must match the entry exactly.
		/// </summary>
		internal static readonly string SpecifiednameAlreadyExist = "SpecifiednameAlreadyExist";

		internal static readonly string ArgumentIsNull = "ArgumentIsNull";

		/// <summary>
		/// These keys name a limit but enforce nothing; checking the value is up to the code that
		/// throws with the message.
		/// </summary>
		internal static readonly string MustGreaterThanZero = "MustGreaterThanZero";

		internal static readonly string MustEqualsOrGreaterThanZero = "MustEqualsOrGreaterThanZero";

		internal static readonly string MustEqualsOrGreaterThanOne = "MustEqualsOrGreaterThanOne";

		internal static readonly string MustEqualsOrGreaterThanFour = "MustEqualsOrGreaterThanFour";

		internal static readonly string ContainDisposedObject = "ContainDisposedObject";

		/// <summary>
		/// The Point2Ds_ and PointMs_ keys form parallel triples with matching suffixes, and each
		/// is a distinct entry.
		/// </summary>
		internal static readonly string Point2Ds_User_HasDisposed = "Point2Ds_User_HasDisposed";

		internal static readonly string Point2Ds_HasBeenRemovedByUser = "Point2Ds_HasBeenRemovedByUser";

		internal static readonly string Point2Ds_Cannot_Clear = "Point2Ds_Cannot_Clear";

		internal static readonly string PointMs_User_HasDisposed = "PointMs_User_HasDisposed";

		internal static readonly string PointMs_HasBeenRemovedByUser = "PointMs_HasBeenRemovedByUser";

		internal static readonly string PointMs_Cannot_Clear = "PointMs_Cannot_Clear";

		internal static readonly string Rectangle2D_BoundInvalid = "Rectangle2D_BoundInvalid";

		internal static readonly string Rectangle2D_GeoLineBoundInvalid = "Rectangle2D_GeoLineBoundInvalid";

		internal static readonly string GeometryType_InvalidType = "GeometryType_InvalidType";

		internal static readonly string GeometryType_NotExistedType = "GeometryType_NotExistedType";

		internal static readonly string GeoLine_CannotConverToRegion = "GeoLine_CannotConverToRegion";

		internal static readonly string GeoLine_DistanceLessZero = "GeoLine_DistanceLessZero";

		internal static readonly string GeoLine_InvalidPionts = "GeoLine_InvalidPionts";

		internal static readonly string GeoLine_SubPoints_InvalidOperation = "GeoLine_SubPoints_InvalidOperation";

		/// <summary>
		/// The GeoLineM_ keys mirror the four GeoLine_ keys above but are looked up separately, so
		/// each pair needs two entries.
		/// </summary>
		internal static readonly string GeoLineM_CannotConverToRegion = "GeoLineM_CannotConverToRegion";

		internal static readonly string GeoLineM_DistanceLessZero = "GeoLineM_DistanceLessZero";

		internal static readonly string GeoLineM_InvalidPointMs = "GeoLineM_InvalidPointMs";

		internal static readonly string GeoLineM_SubPointMs_InvalidOperation = "GeoLineM_SubPointMs_InvalidOperation";

		internal static readonly string GeoRegion_InvalidPoints = "GeoRegion_InvalidPoints";

		internal static readonly string GeoRegion_SubPoints_InvalidOperation = "GeoRegion_SubPoints_InvalidOperation";

		internal static readonly string GeoText_StyleCannotBeSet = "GeoText_StyleCannotBeSet";

		internal static readonly string TextPart_HasBeenDiposedByGeoText = "TextPart_HasBeenDiposedByGeoText";

		internal static readonly string TextPart_HasBeenRemoveByGeoText = "TextPart_HasBeenRemoveByGeoText";

		internal static readonly string FieldInfo_InvalidOperation = "FieldInfo_InvalidOperation";

		internal static readonly string FieldInfo_InvadlidName = "FieldInfo_InvadlidName";

		internal static readonly string FieldInfo_CanNotChanged = "FieldInfo_CanNotChanged";

		/// <summary>
		/// FieldInfo_ and FieldInfos_ are separate prefixes, so FieldInfo_CanNotChanged and
		/// FieldInfos_CanNotChanged are two different keys.
		/// </summary>
		internal static readonly string FieldInfos_NameAlreadyExist = "FieldInfos_NameAlreadyExist";

		internal static readonly string FieldInfos_InvalidOperation = "FieldInfos_InvalidOperation";

		internal static readonly string FieldInfos_SpecifiedNameNotExist = "FieldInfos_SpecifiedNameNotExist";

		internal static readonly string FieldInfos_ArrayExistDuplicateName = "FieldInfos_ArrayExistDuplicateName";

		internal static readonly string FieldInfos_CanNotChanged = "FieldInfos_CanNotChanged";

		internal static readonly string FieldType_InvalidType = "FieldType_InvalidType";

		internal static readonly string FieldType_NotExistedType = "FieldType_NotExistedType";

		internal static readonly string Maps_HasBeenDisopsedByWorkspace = "Maps_HasBeenDisopsedByWorkspace";

		internal static readonly string Maps_SpecifiedMapNotExist = "Maps_SpecifiedMapNotExist";

		internal static readonly string Maps_InvalidNewName = "Maps_InvalidNewName";

		internal static readonly string Maps_NameAlreadyExist = "Maps_NameAlreadyExist";

		internal static readonly string DatasourceConnectionInfo_MaxConnetionLess1 = "DatasourceConnectionInfo_MaxConnetionLess1";

		internal static readonly string DatasourceConnectionInfo_MinConnetionLess1 = "DatasourceConnectionInfo_MinConnetionLess1";

		internal static readonly string DatasourceConnectionInfo_ConnectionIncrementStepLess0 = "DatasourceConnectionInfo_ConnectionIncrementStepLess0";

		internal static readonly string Workspace_CannotChangeConnectionInfo = "Workspace_CannotChangeConnectionInfo";

		internal static readonly string WorkspaceFileInvalid = "WorkspaceFileInvalid";

		internal static readonly string Workspace_Must_Exist = "Workspace_Must_Exist";

		internal static readonly string Workspace_DefaultTypeConnotSave = "Workspace_DefaultTypeConnotSave";

		internal static readonly string Workspace_ConnotSaveAsToDefatultType = "Workspace_ConnotSaveAsToDefatultType";

		internal static readonly string DatasetVector_CannotRemveSystemField = "DatasetVector_CannotRemveSystemField";

		internal static readonly string DatasetVector_CannotAddsmField = "DatasetVector_CannotAddsmField";

		internal static readonly string DatasetVector_FieldNameCanNotBeEmpty = "DatasetVector_FieldNameCanNotBeEmpty";

		internal static readonly string DatasetVector_CannotUpdateSystemField = "DatasetVector_CannotUpdateSystemField";

		internal static readonly string DatasetVector_CannotStatistic = "DatasetVector_CannotStatistic";

		internal static readonly string Datasource_CannotChangeConnectionInfo = "Datasource_CannotChangeConnectionInfo";

		internal static readonly string Colors_CountMustGreater0 = "Colors_CountMustGreater0";

		internal static readonly string Colors_arrayLengthMustGreater1 = "Colors_arrayLengthMustGreater1";

		/// <summary>
		/// DatasetMustBeOpen and DatasetVector_OpenFirst are separate keys with separate entries.
		/// </summary>
		internal static readonly string DatasetMustBeOpen = "DatasetMustBeOpen";

		internal static readonly string DatasetVector_OpenFirst = "DatasetVector_OpenFirst";

		internal static readonly string DatasetVector_MustBeClosed = "DatasetVector_MustBeClosed";

		internal static readonly string DatasetVector_TabularUnsupport = "DatasetVector_TabularUnsupport";

		internal static readonly string DatasetVector_InvalidSpatialQueryParam = "DatasetVector_InvalidSpatialQueryParam";

		internal static readonly string DatasetVectorInfo_InvalidType = "DatasetVectorInfo_InvalidType";

		internal static readonly string QueryParameter_InvalidSpatialFilter = "QueryParameter_InvalidSpatialFilter";

		internal static readonly string QueryParameter_ArrayContainInvalidValue = "QueryParameter_ArrayContainInvalidValue";

		internal static readonly string QueryParameter_UnSupportedType = "QueryParameter_UnSupportedType";

		internal static readonly string Recordset_UnSupportType = "Recordset_UnSupportType";

		internal static readonly string Recordset_SystemFieldIsReadOnly = "Recordset_SystemFieldIsReadOnly";

		internal static readonly string AddressMarch_DictFileInvalid = "AddressMarch_DictFileInvalid";

		internal static readonly string ThemeRange_StartMustLessEnd = "ThemeRange_StartMustLessEnd";

		internal static readonly string ThemeLabel_MaxLabelLengthMustMoreThanZero = "ThemeLabel_MaxLabelLengthMustMoreThanZero";

		internal static readonly string ThemeLabel_MaxLabelLineMustMoreThanZero = "ThemeLabel_MaxLabelLineMustMoreThanZero";

		internal static readonly string ThemeUnique_OnlySupportIntegerField = "ThemeUnique_OnlySupportIntegerField";

		internal static readonly string LayerSettingImage_Between0_100 = "LayerSettingImage_Between0_100";

		internal static readonly string ThemeGridRange_UnSupportedRangeMode = "ThemeGridRange_UnSupportedRangeMode";

		internal static readonly string ThemeGridRange_MinOrMaxValueLessZero = "ThemeGridRange_MinOrMaxValueLessZero";

		internal static readonly string ThemeGridUnique_UniqueValueAlreadyExist = "ThemeGridUnique_UniqueValueAlreadyExist";

		internal static readonly string Layer_AdditionalSettingInvalid = "Layer_AdditionalSettingInvalid";

		internal static readonly string Layer_InvalidAddtionalSettingType = "Layer_InvalidAddtionalSettingType";

		internal static readonly string Layer_DatasetVectorMustTheSame = "Layer_DatasetVectorMustTheSame";

		internal static readonly string Layers_NotTheSameWorkspace = "Layers_NotTheSameWorkspace";

		internal static readonly string Layers_ThemeAddDatasetNotMatched = "Layers_ThemeAddDatasetNotMatched";

		internal static readonly string Selection_CannotSetDataset = "Selection_CannotSetDataset";

		internal static readonly string Selection_GeometryIDNotFound = "Selection_GeometryIDNotFound";

		internal static readonly string Selection_MustTheSameDataset = "Selection_MustTheSameDataset";

		internal static readonly string Selection_DatasetIsNullOrDisposed = "Selection_DatasetIsNullOrDisposed";

        /// <summary>
        /// These last keys follow the same rule: the value equals the field name, and a missing
        /// entry makes GetString return that name.
        /// </summary>
        internal static readonly string RoundBufferNotSupportDifferBufferDistance = "RoundBufferNotSupportDifferBufferDistance";

        internal static readonly string CanNotBeNegativeOrBothZero = "CanNotBeNegativeOrBothZero";

        internal static readonly string CanNotBeZero = "CanNotBeZero";

        internal static readonly string NeedToLoadModel = "NeedToLoadModel";

        internal static readonly string SpecifiedWeightNameNotExist = "SpecifiedWeightNameNotExist";

        /// <summary>
        /// BothCanNotBeZero and CanNotBeNegativeOrBothZero above are distinct keys, so a lookup of
        /// one never falls through to the other.
        /// </summary>
        internal static readonly string BothCanNotBeZero = "BothCanNotBeZero";

    }
}
