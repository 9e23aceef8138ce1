/*
 * Declares the value records that PMIDataAsset returns for each annotation kind, plus the nested
 * tolerance, table-cell and text types they contain. Each struct keeps its data in internal m_
 * fields with sequential layout, so fields sit in declaration order, and reordering or inserting
 * fields changes that layout. Public properties are thin pass-throughs: scalars, vectors and
 * matrices have setters, while arrays and nested text values are getter-only. Each integer type,
 * mode or symbol field is stored as an int and passed through unchanged; nothing here interprets
 * it.
 */
using System.Runtime.InteropServices;

namespace UnityEngine
{
  /// <summary>
  /// One tolerance specification: an integer code, one text value and an array of reference blocks.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMITolSpec
  {
    internal int m_Type;
    internal PMIText m_Text;
    /// <summary>
    /// Arrays are references, so copies of this struct share the same array, and element changes
    /// show through every copy.
    /// </summary>
    internal PMIReferenceBlock[] m_ReferenceBlockContainer;

    /// <summary>
    /// Setting type on a local copy of this struct changes only that copy.
    /// </summary>
    public int type { get { return m_Type; } set { m_Type = value; } }
    public PMIText text { get { return m_Text; } }
    public PMIReferenceBlock[] referenceBlocks { get { return m_ReferenceBlockContainer; } }
  }

  /// <summary>
  /// Groups tolerance specifications under one integer code, with a Vector3 position for the code.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMITolSpecList
  {
    internal int m_Type;
    internal Vector3 m_TypeLocation;
    internal PMITolSpec[] m_TolSpecContainer;

    public int type { get { return m_Type; } set { m_Type = value; } }
    public Vector3 typeLocation { get { return m_TypeLocation; } }
    public PMITolSpec[] tolSpecs { get { return m_TolSpecContainer; } }
  }

  /// <summary>
  /// A table cell: two integer extents, two float sizes and the texts it holds.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMICell
  {
    internal int m_CellHeightInCells;
    internal int m_CellWidthInCells;
    internal float m_CellHeight;
    internal float m_CellWidth;
    internal PMIText[] m_Text;

    public int cellHeightInCells { get { return m_CellHeightInCells; } set { m_CellHeightInCells = value; } }
    public int cellWidthInCells { get { return m_CellWidthInCells; } set { m_CellWidthInCells = value; } }
    public float cellHeight { get { return m_CellHeight; } set { m_CellHeight = value; } }
    public float cellWidth { get { return m_CellWidth; } set { m_CellWidth = value; } }
    public PMIText[] texts { get { return m_Text; } }
  }

  /// <summary>
  /// A table annotation placed by a matrix and by separate location, rotation and scale values,
  /// with leaders and a grid of cells.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMITable
  {
    internal Matrix4x4 m_Transform;
    internal Vector3 m_Location;
    internal Quaternion m_Rotation;
    /// <summary>
    /// This field keeps its slot in the layout even though the struct exposes no scale property.
    /// </summary>
    internal Vector3 m_Scale;
    internal PMILeader[] m_PMILeaderContainer;
    internal int  m_NumRows;
    internal int  m_NumColumns;
    /// <summary>
    /// Nothing here ties the length of this array to numRows times numColumns, so check its length
    /// before indexing.
    /// </summary>
    internal PMICell[] m_CellContainer;

    public Matrix4x4 transform { get { return m_Transform; } set { m_Transform = value; } }
    public Vector3 location { get { return m_Location; } set { m_Location = value; } }
    public Quaternion rotation { get { return m_Rotation; } set { m_Rotation = value; } }
    public PMILeader[] leaders { get { return m_PMILeaderContainer; } }
    public int numRows { get { return m_NumRows; } set { m_NumRows = value; } }
    public int numColumns { get { return m_NumColumns; } set { m_NumColumns = value; } }
    public PMICell[] cells { get { return m_CellContainer; } }
  }

  /// <summary>
  /// A symbol annotation: placement and leaders, one integer code and an array of texts.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMISymbol
  {
    /// <summary>
    /// The first five fields (transform, location, rotation, scale, leaders) have the same names,
    /// types and order in every annotation record in this file.
    /// </summary>
    internal Matrix4x4 m_Transform;
    internal Vector3 m_Location;
    internal Quaternion m_Rotation;
    internal Vector3 m_Scale;
    internal PMILeader[] m_PMILeaderContainer;
    internal int m_Type;
    internal PMIText[] m_Text;

    public Matrix4x4 transform { get { return m_Transform; } set { m_Transform = value; } }
    public Vector3 location { get { return m_Location; } set { m_Location = value; } }
    public Quaternion rotation { get { return m_Rotation; } set { m_Rotation = value; } }
    public Vector3 scale { get { return m_Scale; } set { m_Scale = value; } }
    public PMILeader[] leaders { get { return m_PMILeaderContainer; } }
    public int type { get { return m_Type; } set { m_Type = value; } }
    public PMIText[] texts { get { return m_Text; } }
  }

  /// <summary>
  /// A geometric tolerance: placement and leaders, followed by an array of tolerance specification
  /// lists.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMIGeomTol
  {
    internal Matrix4x4 m_Transform;
    internal Vector3 m_Location;
    internal Quaternion m_Rotation;
    internal Vector3 m_Scale;
    internal PMILeader[] m_PMILeaderContainer;
    internal PMITolSpecList[] m_TolSpecListContainer;

    public Matrix4x4 transform { get { return m_Transform; } set { m_Transform = value; } }
    public Vector3 location { get { return m_Location; } set { m_Location = value; } }
    public Quaternion rotation { get { return m_Rotation; } set { m_Rotation = value; } }
    public Vector3 scale { get { return m_Scale; } set { m_Scale = value; } }
    public PMILeader[] leaders { get { return m_PMILeaderContainer; } }
    public PMITolSpecList[] tolSpecLists { get { return m_TolSpecListContainer; } }
  }

  /// <summary>
  /// A roughness annotation: placement and leaders, an array of points with a radius, three integer
  /// codes and seven single text slots named by position.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMIRoughness
  {
    internal Matrix4x4 m_Transform;
    internal Vector3 m_Location;
    internal Quaternion m_Rotation;
    internal Vector3 m_Scale;
    internal PMILeader[] m_PMILeaderContainer;

    internal Vector3[] m_Points;
    internal float m_Radius;
    internal int m_RoughMode;
    internal int m_ApplyToType;
    internal int m_ObtentionType;
    /// <summary>
    /// Each text slot is a value rather than an array, so a slot with no content still holds a
    /// default PMIText.
    /// </summary>
    internal PMIText m_BottomLeftText;
    internal PMIText m_BottomRightText;
    internal PMIText m_MiddleLeftText;
    internal PMIText m_MiddleRightText;
    internal PMIText m_TopLeftText;
    internal PMIText m_TopRightText;
    internal PMIText m_OtherRequirementText;

    public Matrix4x4 transform { get { return m_Transform; } set { m_Transform = value; } }
    public Vector3 location { get { return m_Location; } set { m_Location = value; } }
    public Quaternion rotation { get { return m_Rotation; } set { m_Rotation = value; } }
    public Vector3 scale { get { return m_Scale; } set { m_Scale = value; } }
    public PMILeader[] leaders { get { return m_PMILeaderContainer; } }

    public Vector3[] points { get { return m_Points; } }
    public float radius { get { return m_Radius; } set { m_Radius = value; } }
    public int roughMode { get { return m_RoughMode; } set { m_RoughMode = value; } }
    public int applyToType { get { return m_ApplyToType; } set { m_ApplyToType = value; } }
    public int obtentionType { get { return m_ObtentionType; } set { m_ObtentionType = value; } }
    public PMIText bottomLeftText { get { return m_BottomLeftText; } }
    public PMIText bottomRightText { get { return m_BottomRightText; } }
    public PMIText middleLeftText { get { return m_MiddleLeftText; } }
    public PMIText middleRightText { get { return m_MiddleRightText; } }
    public PMIText topLeftText { get { return m_TopLeftText; } }
    public PMIText topRightText { get { return m_TopRightText; } }
    public PMIText otherRequirementText { get { return m_OtherRequirementText; } }
  }

  /// <summary>
  /// A welding annotation: placement and leaders, four integer flags, tail texts, then two matching
  /// groups of codes and texts, one prefixed Arrow and one prefixed Other.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMIWelding
  {
    internal Matrix4x4 m_Transform;
    internal Vector3 m_Location;
    internal Quaternion m_Rotation;
    internal Vector3 m_Scale;
    internal PMILeader[] m_PMILeaderContainer;
    /// <summary>
    /// Stored as an int rather than a bool; no property restricts the value to 0 or 1.
    /// </summary>
    internal int m_FieldWeldActivated;
    internal int m_ReverseTailAndField;
    internal int m_WeldTailActivated;
    internal int m_IndentLine;
    internal PMIText[] m_TailText;
    internal int m_ArrowComplementarySymbol;
    internal int m_ArrowWeldingSymbol;
    internal PMIText m_ArrowAngleText;
    internal PMIText m_ArrowFinishSymbolText;
    internal PMIText m_ArrowLengthText;
    internal PMIText m_ArrowNumWeldsText;
    internal PMIText m_ArrowSizeText;
    /// <summary>
    /// This group mirrors the Arrow group field for field and in the same order.
    /// </summary>
    internal int m_OtherComplementarySymbol;
    internal int m_OtherWeldingSymbol;
    internal PMIText m_OtherAngleText;
    internal PMIText m_OtherFinishSymbolText;
    internal PMIText m_OtherLengthText;
    internal PMIText m_OtherNumWeldsText;
    internal PMIText m_OtherSizeText;

    public Matrix4x4 transform { get { return m_Transform; } set { m_Transform = value; } }
    public Vector3 location { get { return m_Location; } set { m_Location = value; } }
    public Quaternion rotation { get { return m_Rotation; } set { m_Rotation = value; } }
    public Vector3 scale { get { return m_Scale; } set { m_Scale = value; } }
    public PMILeader[] leaders { get { return m_PMILeaderContainer; } }

    public int fieldWeldActivated { get { return m_FieldWeldActivated; } set { m_FieldWeldActivated = value; } }
    public int reverseTailAndField { get { return m_ReverseTailAndField; } set { m_ReverseTailAndField = value; } }
    public int weldTailActivated { get { return m_WeldTailActivated; } set { m_WeldTailActivated = value; } }
    public int indentLine { get { return m_IndentLine; } set { m_IndentLine = value; } }
    public PMIText[] tailTexts { get { return m_TailText; } }
    public int arrowComplementarySymbol { get { return m_ArrowComplementarySymbol; } set { m_ArrowComplementarySymbol = value; } }
    public int arrowWeldingSymbol { get { return m_ArrowWeldingSymbol; } set { m_ArrowWeldingSymbol = value; } }
    public PMIText arrowAngleText { get { return m_ArrowAngleText; } }
    public PMIText arrowFinishSymbolText { get { return m_ArrowFinishSymbolText; } }
    public PMIText arrowLengthText { get { return m_ArrowLengthText; } }
    public PMIText arrowNumWeldsText { get { return m_ArrowNumWeldsText; } }
    public PMIText arrowSizeText { get { return m_ArrowSizeText; } }
    public int otherComplementarySymbol { get { return m_OtherComplementarySymbol; } set { m_OtherComplementarySymbol = value; } }
    public int otherWeldingSymbol { get { return m_OtherWeldingSymbol; } set { m_OtherWeldingSymbol = value; } }
    public PMIText otherAngleText { get { return m_OtherAngleText; } }
    public PMIText otherFinishSymbolText { get { return m_OtherFinishSymbolText; } }
    public PMIText otherLengthText { get { return m_OtherLengthText; } }
    public PMIText otherNumWeldsText { get { return m_OtherNumWeldsText; } }
    public PMIText otherSizeText { get { return m_OtherSizeText; } }
  }

  /// <summary>
  /// A datum target: placement and leaders, a center point with a float radius, and separate top
  /// and bottom text arrays.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMIDatumTarget
  {
    internal Matrix4x4 m_Transform;
    internal Vector3 m_Location;
    internal Quaternion m_Rotation;
    internal Vector3 m_Scale;
    internal PMILeader[] m_PMILeaderContainer;
    internal Vector3 m_Center;
    internal float m_Radius;
    internal PMIText[] m_TopText;
    internal PMIText[] m_BottomText;

    public Matrix4x4 transform { get { return m_Transform; } set { m_Transform = value; } }
    public Vector3 location { get { return m_Location; } set { m_Location = value; } }
    public Quaternion rotation { get { return m_Rotation; } set { m_Rotation = value; } }
    public Vector3 scale { get { return m_Scale; } set { m_Scale = value; } }
    /// <summary>
    /// center and radius are listed after leaders here but come before it in the fields; only field
    /// order affects the layout.
    /// </summary>
    public Vector3 center { get { return m_Center; } set { m_Center = value; } }
    public float radius { get { return m_Radius; } set { m_Radius = value; } }
    public PMILeader[] leaders { get { return m_PMILeaderContainer; } }
    public PMIText[] topText { get { return m_TopText; } }
    public PMIText[] bottomText { get { return m_BottomText; } }
  }

  /// <summary>
  /// A dimension: placement and leaders, three integer codes, its texts and an array of polylines.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMIDimension
  {
    internal Matrix4x4 m_Transform;
    internal Vector3 m_Location;
    internal Quaternion m_Rotation;
    internal Vector3 m_Scale;
    internal PMILeader[] m_PMILeaderContainer;
    internal int m_BasicDimensionType;
    internal int m_DimensionType;
    internal int m_ShowDualValueType;
    internal PMIText[] m_DimensionText;
    internal PMIPolyline[] m_PolylineContainer;

    public Matrix4x4 transform { get { return m_Transform; } set { m_Transform = value; } }
    public Vector3 location { get { return m_Location; } set { m_Location = value; } }
    public Quaternion rotation { get { return m_Rotation; } set { m_Rotation = value; } }
    public Vector3 scale { get { return m_Scale; } set { m_Scale = value; } }
    public int basicDimensionType { get { return m_BasicDimensionType; } set { m_BasicDimensionType = value; } }
    public int dimensionType { get { return m_DimensionType; } set { m_DimensionType = value; } }
    public int showDualValueType { get { return m_ShowDualValueType; } set { m_ShowDualValueType = value; } }
    public PMILeader[] leaders { get { return m_PMILeaderContainer; } }
    /// <summary>
    /// The property named texts reads the m_DimensionText field.
    /// </summary>
    public PMIText[] texts { get { return m_DimensionText; } }
    public PMIPolyline[] polylines { get { return m_PolylineContainer; } }
  }

  /// <summary>
  /// Declared with no fields, so every value of this type is identical; the records above use it as
  /// a member and as an array element type.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMIText
  {
  }

  /// <summary>
  /// Also declared with no fields; it is the element type of every leaders array.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct PMILeader
  {
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct PMIReferenceBlock
  {
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct PMIPolyline
  {
  }
}
