namespace Entities.PrimaryKeys
{
    /// <summary>
    /// The composite key of Additional_User_PermissionEntity.
    /// </summary>
    public class Additional_User_PermissionPK
    {
        public int UserID { get; set; }
        public string FunctionID { get; set; }
    }
}
