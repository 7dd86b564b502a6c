// Stand-in for the native engine's settings of objects dropped onto a cluster (see QDocument.cs).

/// <summary>
/// How dropped objects join the touched cluster. Unless custom, the standard settings apply
/// (cluster location and scaling, the dropped objects' roles). location: 0 cluster centre,
/// 1 world centre, 2 object centre, 3 touch point; scale and trimRoles index the dialog's lists.
/// </summary>
public struct GBDropClusterSettings
{
    public bool custom;
    public int location;
    public bool alignToObject;
    public int scale;
    public int scalePercent;
    public int trimRoles;
}
