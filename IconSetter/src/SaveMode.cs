/*
 * Lists two save targets: a folder or an MSSQL database.
 */
namespace IconSetter {

    public enum SaveMode
    {
        Folder,
        MSSQL        
    }
}
