/*
 * Declares the library's COM-facing contract as interfaces, each pinned to an interface identifier
 * by its Guid attribute, plus one enum for edge geometry. Every interface member returns void and
 * hands its result back through a ref parameter. The get_, put_ and putref_ prefixes pair reads,
 * value writes and object-reference writes. Collection interfaces repeat one shape: count, lookup
 * by index or name, add, whole list and exists check, and most of them also have save. Item
 * interfaces carry article data and link to XMaterial objects, _XMaterialImport reaches every
 * collection, and _XStueckliste exposes rows and key-value pairs beside its load and export calls.
 */
namespace NORVARIX
{
	/// <summary>
	/// Numbering starts at 1, so default(XGeometrie), which is 0, matches no named member; a field
	/// of this type that was never assigned holds that unnamed value.
	/// </summary>
	public enum XGeometrie
	{
		gerade = 1,
		gerundet = 2,
		gefast = 3
	}
	/// <summary>
	/// Early-bound COM clients call interface members by their position, so adding, removing or
	/// reordering members under an unchanged Guid breaks callers built against the old layout.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("DBE0E8C4-1C61-41f3-B6A4-4E2F353D3D05")]
	public interface _XAuftragsdatenImport
	{
		/// <summary>
		/// The ref string both passes a path in and can carry a different one back; as with every
		/// ref argument, C# requires the caller to initialize it first.
		/// </summary>
		void ShowTemplatesWindow(ref string ioPath);

		void put_TopSolidDocumentPath(string inPath);

		/// <summary>
		/// Together with GetAvailableVariableByIndex this gives count-then-index enumeration: read
		/// n, then ask for each index in turn.
		/// </summary>
		void AvailableVariablesCount(ref int n);

		void GetAvailableVariableByIndex(int inIndex, ref string ioProperty);

		/// <summary>
		/// Takes a property and a value as a plain pair, so a caller can combine names from
		/// GetAvailableVariableByIndex with its own values.
		/// </summary>
		void AddImportValue(string inProperty, string inValue);

		/// <summary>
		/// CreateDocument and OpenDocument take no arguments, so a caller cannot hand them a path
		/// or values directly.
		/// </summary>
		void CreateDocument();

		void OpenDocument();

		/// <summary>
		/// DocumentSaveAs is the only member of this interface that takes a target path for
		/// writing.
		/// </summary>
		void DocumentSaveAs(string inPath);
	}
	[global::System.Runtime.InteropServices.Guid("86409156-487A-4E0F-96A4-A5C992038E9D")]
	public interface _XBelaege
	{
		/// <summary>
		/// Typical call: declare int n = 0, call BelaegeCount(ref n), then read n; the same count
		/// pattern is used by every collection interface here.
		/// </summary>
		void BelaegeCount(ref int n);

		void GetBelagByIndex(int inIndex, ref XBelag ioBelag);

		void GetBelagByName(string inName, ref XBelag ioBelag);

		/// <summary>
		/// AddBelag returns the new item through ioBelag, so the caller can set its fields right
		/// away without a second lookup by name.
		/// </summary>
		void AddBelag(string inName, ref XBelag ioBelag);

		/// <summary>
		/// The list comes back as an untyped ArrayList, so each element must be cast before use;
		/// get_Beschlaege, get_Kanten and the other list getters work the same way.
		/// </summary>
		void get_Belaege(ref global::System.Collections.ArrayList ioList);

		/// <summary>
		/// This gives a yes/no answer for a name, which a caller can check before GetBelagByName or
		/// AddBelag.
		/// </summary>
		void get_BelagExists(string inName, ref bool ioResult);

		void save();
	}
	[global::System.Runtime.InteropServices.Guid("3FC3AF3B-55C6-432C-9EEB-E6B9FBA57793")]
	public interface _XBelag
	{
		void get_Kodifizierung(ref string ioValue);

		void put_Kodifizierung(string inValue);

		/// <summary>
		/// Type is a plain int rather than an enum, so no value range is enforced by the signature.
		/// </summary>
		void get_Type(ref int ioValue);

		void put_Type(int inValue);

		void get_Dicke(ref double ioValue);

		void put_Dicke(double inValue);

		void get_Matter(ref XMaterial ioMaterial);

		/// <summary>
		/// putref_ follows the COM convention for assigning an object reference, as opposed to put_
		/// for a value.
		/// </summary>
		void putref_Matter(XMaterial inMaterial);

		void get_MatterName(ref string ioName);

		void put_MatterName(string inName);

		void get_Coating(ref XMaterial ioMaterial);

		void putref_Coating(XMaterial inMaterial);

		void get_CoatingName(ref string ioName);

		void put_CoatingName(string inName);

		/// <summary>
		/// Info1 to Info5 are five free string slots with the same get/put shape; the same set
		/// recurs on the other item interfaces.
		/// </summary>
		void get_Info1(ref string ioValue);

		void put_Info1(string inValue);

		void get_Info2(ref string ioValue);

		void put_Info2(string inValue);

		void get_Info3(ref string ioValue);

		void put_Info3(string inValue);

		void get_Info4(ref string ioValue);

		void put_Info4(string inValue);

		void get_Info5(ref string ioValue);

		void put_Info5(string inValue);

		void get_Lieferant(ref string ioValue);

		void put_Lieferant(string inValue);

		void get_Bestellnummer(ref string ioValue);

		void put_Bestellnummer(string inValue);

		void get_Artikelnummer(ref string ioValue);

		void put_Artikelnummer(string inValue);

		/// <summary>
		/// EK and VK are doubles, so amounts are stored as floating-point numbers with no currency
		/// or rounding in the type.
		/// </summary>
		void get_EK(ref double ioValue);

		void put_EK(double inValue);

		void get_VK(ref double ioValue);

		void put_VK(double inValue);
	}
	[global::System.Runtime.InteropServices.Guid("C00DCCFD-5D50-495B-93A0-AF21072BE59F")]
	public interface _XBeschlaege
	{
		void BeschlaegeCount(ref int n);

		void GetBeschlagByIndex(int inIndex, ref XBeschlag ioBeschlag);

		void GetBeschlagByName(string inName, ref XBeschlag ioBeschlag);

		void AddBeschlag(string inName, ref XBeschlag ioBeschlag);

		void get_Beschlaege(ref global::System.Collections.ArrayList ioList);

		void get_BeschlagExists(string inName, ref bool ioResult);

		void save();
	}
	[global::System.Runtime.InteropServices.Guid("66CE5000-8D48-46FE-87A1-F45A20D0D060")]
	public interface _XBeschlag
	{
		void get_Artikelnummer(ref string value);

		void put_Artikelnummer(string value);

		void get_Bestellnummer(ref string value);

		void put_Bestellnummer(string value);

		void get_Kodifizierung(ref string value);

		void put_Kodifizierung(string value);

		void get_Lieferant(ref string value);

		void put_Lieferant(string value);

		void get_Type(ref int value);

		void put_Type(int value);

		void get_Matter(ref XMaterial ioMaterial);

		void putref_Matter(XMaterial inMaterial);

		void get_MatterName(ref string name);

		void put_MatterName(string name);

		void get_Coating(ref XMaterial ioMaterial);

		void putref_Coating(XMaterial inMaterial);

		void get_CoatingName(ref string name);

		void put_CoatingName(string name);

		void get_Info1(ref string value);

		void put_Info1(string value);

		void get_Info2(ref string value);

		void put_Info2(string value);

		void get_Info3(ref string value);

		void put_Info3(string value);

		void get_Info4(ref string value);

		void put_Info4(string value);

		void get_Info5(ref string value);

		void put_Info5(string value);

		void get_EK(ref double value);

		void put_EK(double value);

		void get_VK(ref double value);

		void put_VK(double value);
	}
	[global::System.Runtime.InteropServices.Guid("0B3CA7DB-DC55-44EC-9B2E-4FB19358F7A2")]
	public interface _XFamily
	{
		void FamiliesCount(ref int n);

		void GetFamilyByIndex(int inIndex, ref XFamily ioFamily);

		void GetFamilyByName(string inName, ref XFamily ioFamily);

		void AddFamily(string inName, ref XFamily ioFamily);

		/// <summary>
		/// IdKey and Name are separate strings; name lookups such as GetFamilyByName take only a
		/// string argument.
		/// </summary>
		void get_IdKey(ref string ioValue);

		void put_IdKey(string inValue);

		void get_Name(ref string ioValue);

		void put_Name(string inValue);

		void get_Families(ref global::System.Collections.ArrayList ioList);

		void get_Materials(ref global::System.Collections.ArrayList ioList);

		/// <summary>
		/// get_MaterialExists can be checked before AddMaterial to test for a name first.
		/// </summary>
		void get_MaterialExists(string name, ref bool ioResult);

		void AddMaterial(string inName, ref XMaterial ioMaterial);

		void MaterialsCount(ref int n);

		void GetMaterialByIndex(int inIndex, ref XMaterial ioMaterial);

		void GetMaterialByName(string inName, ref XMaterial ioMaterial);

		void get_FamilyExists(string inName, ref bool ioResult);
	}
	[global::System.Runtime.InteropServices.Guid("300965F3-A223-47C7-A18C-68CFE6F5D60B")]
	public interface _XKante
	{
		void get_Kodifizierung(ref string ioValue);

		void put_Kodifizierung(string inValue);

		void get_Dicke(ref double ioValue);

		void put_Dicke(double inValue);

		void get_Matter(ref XMaterial ioMaterial);

		void putref_Matter(XMaterial inMaterial);

		void get_MatterName(ref string ioName);

		void put_MatterName(string inName);

		void get_Coating(ref XMaterial ioMaterial);

		void putref_Coating(XMaterial inMaterial);

		void get_CoatingName(ref string ioName);

		void put_CoatingName(string inName);

		void get_ZugabeLaenge(ref double ioValue);

		void put_ZugabeLaenge(double inValue);

		void get_ZugabeFormatierung(ref double ioValue);

		void put_ZugabeFormatierung(double inValue);

		/// <summary>
		/// Uses the XGeometrie enum declared above, so the values gerade, gerundet and gefast map
		/// to 1, 2 and 3.
		/// </summary>
		void get_KantenGeometrie(ref XGeometrie ioGeometrie);

		void put_KantenGeometrie(XGeometrie inGeometrie);

		/// <summary>
		/// Entries can be enumerated by count and index or addressed by height through
		/// get_KantenHoehe and get_HoeheExists.
		/// </summary>
		void KantenHoehenCount(ref int n);

		/// <summary>
		/// The height passed to AddKantenHoehe is the same kind of double key that get_HoeheExists
		/// and get_KantenHoehe take.
		/// </summary>
		void AddKantenHoehe(double inHoehe, ref XKantenHoehe ioKantenHoehe);

		void get_HoeheExists(double inHoehe, ref bool ioResult);

		/// <summary>
		/// Deletion takes the entry object, not a height, so the caller first gets it through
		/// get_KantenHoehe or GetKantenHoeheByIndex.
		/// </summary>
		void DeleteKantenHoehe(XKantenHoehe inKantenHoehe);

		/// <summary>
		/// Unlike the other get_ members, this one takes an input argument, the height, as well as
		/// the ref result.
		/// </summary>
		void get_KantenHoehe(double inHoehe, ref XKantenHoehe ioKantenHoehe);

		void GetKantenHoeheByIndex(int inIndex, ref XKantenHoehe ioKantenHoehe);
	}
	[global::System.Runtime.InteropServices.Guid("4F4B6A55-D971-4FC8-ADE2-03FE4D9CCB8D")]
	public interface _XKanten
	{
		void KantenCount(ref int n);

		void GetKanteByIndex(int inIndex, ref XKante ioKante);

		void GetKanteByName(string inName, ref XKante ioKante);

		void AddKante(string inName, ref XKante ioKante);

		void get_Kanten(ref global::System.Collections.ArrayList ioList);

		void get_KanteExists(string inName, ref bool ioResult);

		void save();
	}
	[global::System.Runtime.InteropServices.Guid("56ADE385-E95E-4FDF-9771-7C32B6AD0986")]
	public interface _XKantenHoehe
	{
		void get_Artikelnummer(ref string ioValue);

		void put_Artikelnummer(string inValue);

		void get_Hoehe(ref double ioValue);

		void put_Hoehe(double inValue);

		void get_HoeheMax(ref double ioValue);

		void put_HoeheMax(double inValue);

		void get_Bestellnummer(ref string ioValue);

		void put_Bestellnummer(string inValue);

		void get_Lieferant(ref string ioValue);

		void put_Lieferant(string inValue);

		void get_Info1(ref string ioValue);

		void put_Info1(string inValue);

		void get_Info2(ref string ioValue);

		void put_Info2(string inValue);

		void get_Info3(ref string ioValue);

		void put_Info3(string inValue);

		void get_Info4(ref string ioValue);

		void put_Info4(string inValue);

		void get_Info5(ref string ioValue);

		void put_Info5(string inValue);

		void get_EK(ref double ioValue);

		void put_EK(double inValue);

		void get_VK(ref double ioValue);

		void put_VK(double inValue);
	}
	[global::System.Runtime.InteropServices.Guid("FE7CB264-D635-4138-81F9-7FED9C934633")]
	public interface _XKeyValuePairOfStringString
	{
		void get_Key(ref string ioKey);

		void get_Value(ref string ioValue);
	}
	[global::System.Runtime.InteropServices.Guid("EB7A0093-5B29-410F-8BA6-5D4F146AE480")]
	public interface _XLangteil
	{
		void get_Artikelnummer(ref string ioValue);

		void put_Artikelnummer(string inValue);

		void get_Bestellnummer(ref string ioValue);

		void put_Bestellnummer(string inValue);

		void get_Kodifizierung(ref string ioValue);

		void put_Kodifizierung(string inValue);

		void get_Lieferant(ref string ioValue);

		void put_Lieferant(string inValue);

		void get_Type(ref int ioValue);

		void put_Type(int inValue);

		void get_Length(ref double ioValue);

		void put_Length(double inValue);

		void get_Width(ref double ioValue);

		void put_Width(double inValue);

		void get_Thickness(ref double ioValue);

		void put_Thickness(double inValue);

		void get_Matter(ref XMaterial ioMaterial);

		void putref_Matter(XMaterial inMaterial);

		void get_MatterName(ref string ioName);

		void put_MatterName(string inName);

		void get_Coating(ref XMaterial ioMaterial);

		void putref_Coating(XMaterial inMaterial);

		void get_CoatingName(ref string ioName);

		void put_CoatingName(string inName);

		void get_Info1(ref string ioValue);

		void put_Info1(string inValue);

		void get_Info2(ref string ioValue);

		void put_Info2(string inValue);

		void get_Info3(ref string ioValue);

		void put_Info3(string inValue);

		void get_Info4(ref string ioValue);

		void put_Info4(string inValue);

		void get_Info5(ref string ioValue);

		void put_Info5(string inValue);

		void get_EK(ref double ioValue);

		void put_EK(double inValue);

		void get_VK(ref double ioValue);

		void put_VK(double inValue);
	}
	[global::System.Runtime.InteropServices.Guid("99337088-CC8C-41D3-9CFB-30F4EA20CC85")]
	public interface _XLangteile
	{
		void LangteileCount(ref int n);

		void GetLangteilByIndex(int inIndex, ref XLangteil ioLangteil);

		void GetLangteilByName(string inName, ref XLangteil ioLangteil);

		void AddLangteil(string inName, ref XLangteil ioLangteil);

		void get_Langteile(ref global::System.Collections.ArrayList ioList);

		void get_LangteilExists(string inName, ref bool ioResult);

		void save();
	}
	[global::System.Runtime.InteropServices.Guid("D44ABA28-D2CB-4927-8B9E-AB4C64D53E08")]
	public interface _XMassivhoelzer
	{
		void MassivhoelzerCount(ref int n);

		void GetMassivholzByIndex(int inIndex, ref XMassivholz ioMassivholz);

		void GetMassivholzByName(string inName, ref XMassivholz ioMassivholz);

		void AddMassivholz(string inName, ref XMassivholz ioMassivholz);

		void get_Massivhoelzer(ref global::System.Collections.ArrayList ioList);

		void get_MassivholzExists(string inName, ref bool ioResult);

		void save();
	}
	[global::System.Runtime.InteropServices.Guid("333EDE20-A99D-46F0-A455-FD554D057988")]
	public interface _XMassivholz
	{
		void get_Artikelnummer(ref string ioValue);

		void put_Artikelnummer(string inValue);

		void get_Bestellnummer(ref string ioValue);

		void put_Bestellnummer(string inValue);

		void get_Lieferant(ref string ioValue);

		void put_Lieferant(string inValue);

		void get_Kodifizierung(ref string ioValue);

		void put_Kodifizierung(string inValue);

		void get_Type(ref int ioValue);

		void put_Type(int inValue);

		void get_Matter(ref XMaterial ioMaterial);

		void putref_Matter(XMaterial inMaterial);

		void get_MatterName(ref string ioName);

		void put_MatterName(string inName);

		void get_Coating(ref XMaterial ioMaterial);

		void putref_Coating(XMaterial inMaterial);

		void get_CoatingName(ref string ioName);

		void put_CoatingName(string inName);

		void get_Info1(ref string ioValue);

		void put_Info1(string inValue);

		void get_Info2(ref string ioValue);

		void put_Info2(string inValue);

		void get_Info3(ref string ioValue);

		void put_Info3(string inValue);

		void get_Info4(ref string ioValue);

		void put_Info4(string inValue);

		void get_Info5(ref string ioValue);

		void put_Info5(string inValue);

		void get_EK(ref double ioValue);

		void put_EK(double inValue);

		void get_VK(ref double ioValue);

		void put_VK(double inValue);

		void get_Length(ref double ioValue);

		void put_Length(double inValue);

		void get_Width(ref double ioValue);

		void put_Width(double inValue);

		void get_Thickness(ref double ioValue);

		void put_Thickness(double inValue);
	}
	[global::System.Runtime.InteropServices.Guid("A511251C-492F-4BD0-AC19-3DB6F8F3E61C")]
	public interface _XMaterial
	{
		void get_FullName(ref string ioValue);

		void put_FullName(string inValue);

		void get_Name(ref string ioValue);

		void put_Name(string inValue);

		void get_Matter(ref bool ioValue);

		void put_Matter(bool inValue);

		void get_Coating(ref bool ioValue);

		void put_Coating(bool inValue);

		void get_Density(ref double ioValue);

		void put_Density(double inValue);

		/// <summary>
		/// RefractionAngle, GrainOrientation and the texture members are plain values with no link
		/// to an XTexture object in the signatures.
		/// </summary>
		void get_RefractionAngle(ref double ioValue);

		void put_RefractionAngle(double inValue);

		void get_GrainOrientation(ref bool ioValue);

		void put_GrainOrientation(bool inValue);

		void get_Obsolete(ref bool ioValue);

		void put_Obsolete(bool inValue);

		void get_Texture(ref string ioValue);

		void put_Texture(string inValue);

		void get_Pattern(ref string ioValue);

		void put_Pattern(string inValue);

		void get_PatternTopPath(ref string ioValue);

		void put_PatternTopPath(string inValue);

		void get_PatternUserName(ref string ioValue);

		void put_PatternUserName(string inValue);

		/// <summary>
		/// The TexParam and BumpTextParam members are independent doubles with no combined setter.
		/// </summary>
		void get_TexParamPosUScl(ref double ioValue);

		void put_TexParamPosUScl(double inValue);

		void get_TexParamPosVScl(ref double ioValue);

		void put_TexParamPosVScl(double inValue);

		void get_BumpTextParamPosRot(ref double ioValue);

		void put_BumpTextParamPosRot(double inValue);

		void get_TextParamPosRot(ref double ioValue);

		void put_TextParamPosRot(double inValue);
	}
	[global::System.Runtime.InteropServices.Guid("A8A1BE11-70BA-4164-A2D9-5F2E7BD2672C")]
	public interface _XMaterialImport
	{
		void get_Materials(ref XMaterials ioMaterials);

		void get_Beschlaege(ref XBeschlaege ioBeschlaege);

		void get_Langteile(ref XLangteile ioLangteile);

		void get_Platten(ref XPlatten ioPlatten);

		void get_Massivhoelzer(ref XMassivhoelzer ioMassivhoelzer);

		void get_Belaege(ref XBelaege ioBelaege);

		void get_Kanten(ref XKanten ioKanten);

		void get_Textures(ref XTextures ioTextures);

		/// <summary>
		/// Takes no arguments, so anything it writes must come from state already held by the
		/// import object.
		/// </summary>
		void SchreibeKantenUndBelaegeInTopZWoo();

		/// <summary>
		/// KantenBibliotheksName is a plain string with a getter and setter.
		/// </summary>
		void get_KantenBibliotheksName(ref string ioName);

		void put_KantenBibliotheksName(string inName);
	}
	[global::System.Runtime.InteropServices.Guid("B711113A-41AC-45AB-9268-AE8A9875FFF3")]
	public interface _XMaterialImportEinstellungen
	{
		void ShowDialog();
	}
	[global::System.Runtime.InteropServices.Guid("9B1EE126-CA5F-4170-8F1C-0BD9285DC243")]
	public interface _XMaterials
	{
		void FamiliesCount(ref int n);

		void GetFamilyByIndex(int inIndex, ref XFamily ioFamily);

		void GetFamilyByName(string inName, ref XFamily ioFamily);

		void AddFamily(string inName, ref XFamily ioFamily);

		void get_Families(ref global::System.Collections.ArrayList ioList);

		void get_FamilyExists(string inName, ref bool ioResult);

		void save();
	}
	[global::System.Runtime.InteropServices.Guid("E3AEB098-5DF3-44A7-ABAB-70BF3E4045B4")]
	public interface _XPlatte
	{
		void get_Artikelnummer(ref string ioValue);

		void put_Artikelnummer(string inValue);

		void get_Bestellnummer(ref string ioValue);

		void put_Bestellnummer(string inValue);

		void get_Designation(ref string ioValue);

		void put_Designation(string inValue);

		void get_Lieferant(ref string ioValue);

		void put_Lieferant(string inValue);

		void get_Type(ref int ioValue);

		void put_Type(int inValue);

		void get_Length(ref double ioValue);

		void put_Length(double inValue);

		void get_Width(ref double ioValue);

		void put_Width(double inValue);

		void get_Thickness(ref double ioValue);

		void put_Thickness(double inValue);

		void get_Matter(ref XMaterial ioMaterial);

		void putref_Matter(XMaterial inMaterial);

		void get_MatterName(ref string ioName);

		void put_MatterName(string inName);

		void get_Coating(ref XMaterial ioMaterial);

		void putref_Coating(XMaterial inMaterial);

		void get_CoatingName(ref string ioName);

		void put_CoatingName(string inName);

		void get_Info1(ref string ioValue);

		void put_Info1(string inValue);

		void get_Info2(ref string ioValue);

		void put_Info2(string inValue);

		void get_Info3(ref string ioValue);

		void put_Info3(string inValue);

		void get_Info4(ref string ioValue);

		void put_Info4(string inValue);

		void get_Info5(ref string ioValue);

		void put_Info5(string inValue);

		void get_EK(ref double ioValue);

		void put_EK(double inValue);

		void get_VK(ref double ioValue);

		void put_VK(double inValue);
	}
	[global::System.Runtime.InteropServices.Guid("5E0A06E8-D4EB-427F-8CA8-4D77CD76CB34")]
	public interface _XPlatten
	{
		void PlattenCount(ref int n);

		void GetPlatteByIndex(int inIndex, ref XPlatte ioPlatte);

		void GetPlatteByName(string inName, ref XPlatte ioPlatte);

		void AddPlatte(string inName, ref XPlatte ioPlatte);

		void get_Platten(ref global::System.Collections.ArrayList ioList);

		void get_PlatteExists(string inName, ref bool ioResult);

		void save();
	}
	[global::System.Runtime.InteropServices.Guid("7C12CD66-4824-408E-AFBF-98126CDF1045")]
	public interface _XSettings
	{
		void get_TOPHOME(ref string ioValue);

		void get_TOPCONFIG(ref string ioValue);

		void get_TOPGROUP(ref string ioValue);

		void get_TOPLANG(ref string ioValue);

		void get_TOPWORK(ref string ioValue);
	}
	[global::System.Runtime.InteropServices.Guid("9DA4071F-BB03-4FD2-A5E5-5ADAB8E6EC84")]
	public interface _XStueckliste
	{
		/// <summary>
		/// COM has no overloading, so when these two Load overloads are exported the second one
		/// gets a decorated name for COM clients.
		/// </summary>
		void Load(string inPath, bool inVisible);

		void Load(string inPath, bool inVisible, bool inCNC);

		/// <summary>
		/// Dispose and CloseTopSolid are separate calls here.
		/// </summary>
		void Dispose();

		void RowsCount(ref int n);

		void GetRowByIndex(int inIndex, ref XStuecklistenZeile ioLine);

		void get_Rows(ref global::System.Collections.ArrayList ioList);

		void AnwenderInfosCount(ref int n);

		/// <summary>
		/// Key-value pairs come back as XKeyValuePairOfStringString objects, read through their
		/// get_Key and get_Value.
		/// </summary>
		void GetAnwenderInfoByIndex(int inIndex, ref XKeyValuePairOfStringString ioKvp);

		void get_AnwenderInfos(ref global::System.Collections.ArrayList ioList);

		void TopSolidDocumentInfosCount(ref int n);

		void GetTopSolidDocumentInfoByIndex(int inIndex, ref XKeyValuePairOfStringString ioKvp);

		void get_TopSolidDocumentInfos(ref global::System.Collections.ArrayList ioList);

		void CloseTopSolid();

		/// <summary>
		/// UseStandardBom and AutomatischerStuecklistenIDENT are bool switches with get and put.
		/// </summary>
		void get_UseStandardBom(ref bool ioValue);

		void put_UseStandardBom(bool inValue);

		void get_AutomatischerStuecklistenIDENT(ref bool ioValue);

		void put_AutomatischerStuecklistenIDENT(bool inValue);

		/// <summary>
		/// inDxf is passed by value, so no string comes back to the caller through it.
		/// </summary>
		void GetOutlineByIndex(int inIndex, string inDxf);

		/// <summary>
		/// Takes only a target path for the CSV export.
		/// </summary>
		void ExportAsCSV(string inPath);
	}
	[global::System.Runtime.InteropServices.Guid("4955A146-91B1-43A9-B205-68DBB7E57239")]
	public interface _XStuecklistenZeile
	{
		void get_LfdNr(ref int ioValue);

		void put_LfdNr(int inValue);

		void get_Ebene(ref int ioValue);

		void put_Ebene(int inValue);

		void get_Bezeichnung(ref string ioValue);

		void put_Bezeichnung(string inValue);

		void get_Kodifizierung(ref string ioValue);

		void put_Kodifizierung(string inValue);

		void get_Anzahl(ref int ioValue);

		void put_Anzahl(int inValue);

		void get_BauteilTyp(ref string ioValue);

		void put_BauteilTyp(string inValue);

		void get_BauteilID(ref int ioValue);

		void put_BauteilID(int inValue);

		void get_Belag1(ref string ioValue);

		void put_Belag1(string inValue);

		void get_Belag2(ref string ioValue);

		void put_Belag2(string inValue);

		void get_Faserverlauf(ref int ioValue);

		void put_Faserverlauf(int inValue);

		/// <summary>
		/// Dimensions come in three triplets with F, R and Z prefixes, each holding length, width
		/// and thickness doubles.
		/// </summary>
		void get_FLaenge(ref double ioValue);

		void put_FLaenge(double inValue);

		void get_FBreite(ref double ioValue);

		void put_FBreite(double inValue);

		void get_FDicke(ref double ioValue);

		void put_FDicke(double inValue);

		void get_IDENT(ref string ioValue);

		void put_IDENT(string inValue);

		void get_IdentText(ref string ioValue);

		void put_IdentText(string inValue);

		void get_Kante1(ref string ioValue);

		void put_Kante1(string inValue);

		void get_Kante2(ref string ioValue);

		void put_Kante2(string inValue);

		void get_Kante3(ref string ioValue);

		void put_Kante3(string inValue);

		void get_Kante4(ref string ioValue);

		void put_Kante4(string inValue);

		void get_Mat_ArtikelNummer(ref string ioValue);

		void put_Mat_ArtikelNummer(string inValue);

		void get_MutterBauteilID(ref int ioValue);

		void put_MutterBauteilID(int inValue);

		void get_PositionsID(ref int ioValue);

		void put_PositionsID(int inValue);

		void get_RLaenge(ref double ioValue);

		void put_RLaenge(double inValue);

		void get_RBreite(ref double ioValue);

		void put_RBreite(double inValue);

		void get_RDicke(ref double ioValue);

		void put_RDicke(double inValue);

		void get_ZLaenge(ref double ioValue);

		void put_ZLaenge(double inValue);

		void get_ZBreite(ref double ioValue);

		void put_ZBreite(double inValue);

		void get_ZDicke(ref double ioValue);

		void put_ZDicke(double inValue);

		void get_Gewicht(ref double ioValue);

		void put_Gewicht(double inValue);

		void get_CNC1(ref string ioValue);

		void put_CNC1(string inValue);

		void get_CNC2(ref string ioValue);

		void put_CNC2(string inValue);

		/// <summary>
		/// The four Ecke strings pair neighbouring edges: 12, 23, 34 and 41.
		/// </summary>
		void get_Ecke12(ref string ioValue);

		void put_Ecke12(string inValue);

		void get_Ecke23(ref string ioValue);

		void put_Ecke23(string inValue);

		void get_Ecke34(ref string ioValue);

		void put_Ecke34(string inValue);

		void get_Ecke41(ref string ioValue);

		void put_Ecke41(string inValue);

		/// <summary>
		/// User properties can be enumerated as key-value objects or read one at a time by key
		/// through UserProp.
		/// </summary>
		void get_UserProps(ref global::System.Collections.ArrayList ioList);

		void UserPropsCount(ref int n);

		void GetUserPropByIndex(int inIndex, ref XKeyValuePairOfStringString ioKvp);

		/// <summary>
		/// Returns the value for inKey through ioValue; this signature has no found/not-found flag.
		/// </summary>
		void UserProp(string inKey, ref string ioValue);
	}
	[global::System.Runtime.InteropServices.Guid("21C5A5A2-019F-470F-8A31-8B1D23537F92")]
	public interface _XTexture
	{
		void get_Key(ref string value);

		void put_Key(string value);

		void get_Uri(ref string value);

		void put_Uri(string value);

		void get_Name(ref string value);

		void put_Name(string value);
	}
	[global::System.Runtime.InteropServices.Guid("5B7EBAA2-9F98-4969-AF60-B2750F471DF5")]
	public interface _XTextureFamily
	{
		void FamiliesCount(ref int n);

		void GetTextureFamilyByIndex(int inIndex, ref XTextureFamily ioTextureFamily);

		void GetTextureFamilyByName(string inName, ref XTextureFamily ioTextureFamily);

		void AddTextureFamily(string inName, ref XTextureFamily ioTextureFamily);

		void get_Name(ref string ioValue);

		void put_Name(string inValue);

		void get_TextureFamilies(ref global::System.Collections.ArrayList ioList);

		void get_Textures(ref global::System.Collections.ArrayList ioList);

		void get_TextureExists(string name, ref bool ioResult);

		void AddTexture(string inName, ref XTexture ioTexture);

		void TexturesCount(ref int n);

		void GetTextureByIndex(int inIndex, ref XTexture ioTexture);

		void GetTextureByName(string inName, ref XTexture ioTexture);

		void get_TextureFamilyExists(string inName, ref bool ioResult);
	}
}
