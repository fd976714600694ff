namespace Entities.PrimaryKeys
{
    /// <summary>
    /// The composite key of Group_PermissionEntity.
    /// </summary>
    public class Group_PermissionPK
    {
        public int GroupID { get; set; }
        public string FunctionID { get; set; }
    }
}
