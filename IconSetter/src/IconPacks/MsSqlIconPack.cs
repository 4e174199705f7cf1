/*
 * Persists icon packs in two SQL Server tables, norbeza.CtiIconPacks for pack names and
 * norbeza.CtiIcons for image bytes linked by pack ID, and loads a pack back into Icons and Icons2.
 * Every operation opens its own connection from IconHelper.ConnStr. The static helpers share two
 * pieces of state: a table-creation flag tied to the connection string it was set for, and a
 * one-entry cache of the last resolved pack name and ID, which DeletePack clears when it removes
 * that pack. A typical sequence is CreatePack, then SaveIcon for each image, then constructing the
 * pack to read everything back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IconSetter.IconPacks
{
    public class MsSqlIconPack : BaseIconPack
    {
        /// <summary>
        /// Set by CreateTables once both tables are confirmed. It is paired with _ConnStr, so
        /// changing IconHelper.ConnStr makes CreateTables run again against the new database.
        /// </summary>
        public static bool _TablesCreated = false;
        public static string _ConnStr = "";
        /// <summary>
        /// Filled by LoadPack from the PCK_ID of the rows it reads. It stays 0 when the pack has no
        /// icons or the query fails.
        /// </summary>
        private int ID;

        /// <summary>
        /// One-entry cache used by GetPackID. Identity IDs start at 1, so 0 means that nothing is
        /// cached.
        /// </summary>
        private static int _LastPackID = 0;
        private static string _LastPackName = "";

        /// <summary>
        /// Construction never throws: an unknown name or a database error leaves both maps empty.
        /// </summary>
        public MsSqlIconPack(string packName) {
            LoadPack(packName);
        }
        /// <summary>
        /// Inserts the name and then loads it, so the returned pack stays empty until icons are
        /// stored with SaveIcon. No check is made for an existing name, so a second call adds
        /// another row with the same PCK_Nazwa.
        /// </summary>
        public static MsSqlIconPack CreatePack(string packName) {
            SavePack(packName);
            return new MsSqlIconPack(packName);
        }
        /// <summary>
        /// Resolves the ID first, so an unknown name throws from GetPackID before any SQL runs. The
        /// pack row and its icon rows are removed in one batch. The cache is then reset if it held
        /// this ID, so a pack recreated later under the same name gets its new ID looked up.
        /// </summary>
        public static void DeletePack(string packName)
        {
            int packID = GetPackID(packName);

            string sql = @"
DELETE FROM norbeza.CtiIconPacks WHERE PCK_ID = @packId;
DELETE FROM norbeza.CtiIcons WHERE ICO_PckID = @packId;
";
            using (var conn = new System.Data.SqlClient.SqlConnection(IconHelper.ConnStr))
            {
                conn.Open();
                using (var cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@packId", packID);
                	cmd.ExecuteNonQuery();
                }
                conn.Close();
            }

            if (_LastPackID == packID)
            {
                _LastPackID = 0;
                _LastPackName = "";
            }
        }

        /// <summary>
        /// Reached only through CreatePack. It makes sure the tables exist and inserts a bare name
        /// row, leaving PCK_ID to the identity column.
        /// </summary>
        private static void SavePack(string packName)
        {
            CreateTables();
            string sql = @"
INSERT INTO norbeza.CtiIconPacks (PCK_Nazwa) VALUES (@nazwa);
";
            using (var conn = new System.Data.SqlClient.SqlConnection(IconHelper.ConnStr))
            {
                conn.Open();
                using (var cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@nazwa", packName);
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the names sorted by PCK_Nazwa on the server. Any failure, for example an
        /// unreachable server, yields an empty list instead of an exception.
        /// </summary>
        public static List<string> GetSavedNames()
        {
            CreateTables();
            List<string> names = new List<string>();
            try
            {
                string sql = @"
SELECT PCK_Nazwa
FROM norbeza.CtiIconPacks
ORDER BY PCK_Nazwa
";

                using (var conn = new System.Data.SqlClient.SqlConnection(IconHelper.ConnStr))
                {
                    conn.Open();
                    using (var cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
                    {
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                                names.Add(reader[0].ToString());
                        }
                    }
                    conn.Close();
                }
            }
            catch { }
            return names;
        }

        /// <summary>
        /// A cache hit needs the same name and a positive ID. On a miss, the method queries by
        /// name, caches the first row read and returns it. When no row matches, it throws
        /// ArgumentNullException with the pack name in the message.
        /// </summary>
        private static int GetPackID(string packName)
        {
            if(_LastPackName == packName && _LastPackID > 0 )
            {
                return _LastPackID;
            }
            string sql = @"
SELECT PCK_ID FROM norbeza.CtiIconPacks
WHERE PCK_Nazwa = @nazwa
";
            using (var conn = new System.Data.SqlClient.SqlConnection(IconHelper.ConnStr))
            {
                conn.Open();
                using (var cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@nazwa", packName);
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            int packid = Convert.ToInt32(reader[0]);
                            _LastPackID = packid;
                            _LastPackName = packName;
                            return packid;
                        }
                        else
                        {
                            throw new ArgumentNullException($"Nie znaleziono zbioru ikon '{packName}'");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Encodes the image in its own RawFormat first. If that save throws, for example because a
        /// bitmap created in memory has no encoder for its raw format, it encodes the image as PNG
        /// instead.
        /// </summary>
        public static void SaveIcon(string packName, string iconType, System.Drawing.Image image)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                try
                {
                    image.Save(ms, image.RawFormat);
                    SaveIcon(packName, iconType, ms.ToArray());
                }
                catch
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    SaveIcon(packName, iconType, ms.ToArray());
                }
            } 
        }

        /// <summary>
        /// Upserts by pack ID and icon name: an existing row for that pair has its bytes replaced,
        /// and otherwise a new row is inserted, so saving Edit twice leaves one row. The name is
        /// stored upper-cased, so "edit" and "Edit" both become "EDIT", matching the Icons2 keys.
        /// The bytes are not checked to decode as an image.
        /// </summary>
        public static void SaveIcon(string packName, string iconType, byte[] bytes)
        {
            CreateTables();
            int packID = GetPackID(packName);
            string sql = @"
IF EXISTS (
    SELECT * FROM norbeza.CtiIcons
    WHERE ICO_PckID = @packId
    AND ICO_IkonaNazwa = @nazwa
)
BEGIN
    UPDATE norbeza.CtiIcons
    SET ICO_Wartosc = @wartosc
    WHERE ICO_PckID = @packId
    AND ICO_IkonaNazwa = @nazwa;
END
ELSE
BEGIN
    INSERT INTO norbeza.CtiIcons
    (ICO_PckID, ICO_IkonaNazwa, ICO_Wartosc) VALUES
    (@packId, @nazwa, @wartosc);
END
";
            using (var conn = new System.Data.SqlClient.SqlConnection(IconHelper.ConnStr))
            {
                conn.Open();
                using (var cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@packId", packID);
                    cmd.Parameters.AddWithValue("@nazwa", iconType.ToUpper());
                    cmd.Parameters.AddWithValue("@wartosc", bytes);
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Stores the file's bytes unchanged, so LoadPack later decodes whatever format is on disk.
        /// </summary>
        public static void SaveIcon(string packName, string iconType, string filePath)
        {
            SaveIcon(packName, iconType, System.IO.File.ReadAllBytes(filePath));
        }

        /// <summary>
        /// Reads the icon rows of every pack with this name. Each stored name is parsed
        /// case-insensitively into IconType. A row is skipped by the inner catch if its name
        /// matches no enum member, its bytes are not an image or its type is already present, and
        /// the remaining rows still load.
        /// </summary>
        public void LoadPack(string packName)
        {
            CreateTables();
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                string sql = @"
SELECT * FROM norbeza.CtiIcons
JOIN norbeza.CtiIconPacks ON PCK_ID = ICO_PckID
WHERE PCK_Nazwa = @nazwa
";
                using (var conn = new System.Data.SqlClient.SqlConnection(IconHelper.ConnStr))
                {
                    conn.Open();
                    using (var cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@nazwa", packName);
                        using (var ad = new System.Data.SqlClient.SqlDataAdapter(cmd))
                        {
                            ad.Fill(dt);
                        }
                    }
                    conn.Close();
                }

                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    try
                    {
                        ID = Convert.ToInt32(dr["PCK_ID"]);
                        var name = dr["ICO_IkonaNazwa"].ToString();
                        var iconType = (IconType)Enum.Parse(typeof(IconType), name, true);
                        var bytes = (byte[])dr["ICO_Wartosc"];
                        // The stream is left open because Image.FromStream needs it for as long as
                        // the image is in use.
                        var ms = new System.IO.MemoryStream(bytes);
                        var image = System.Drawing.Image.FromStream(ms);
                        Icons.Add(iconType, image);
                        Icons2.Add(name.ToUpper(), image);
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Skips the round trip when the tables were already confirmed for the current connection
        /// string. Each CREATE is guarded by OBJECT_ID, so reruns do not fail on existing tables.
        /// Any error is swallowed and clears the flag, so later calls try again.
        /// </summary>
        private static void CreateTables()
        {
            if (_TablesCreated && _ConnStr == IconHelper.ConnStr) return;
            try
            {
                string sql = @"
IF OBJECT_ID('norbeza.CtiIconPacks', 'U') IS NULL
BEGIN
    CREATE TABLE norbeza.CtiIconPacks (
        PCK_ID INT PRIMARY KEY IDENTITY(1,1),
        PCK_Nazwa VARCHAR(255) NOT NULL
    )
END";
                using (var conn = new System.Data.SqlClient.SqlConnection(IconHelper.ConnStr))
                {
                    conn.Open();
                    using (var cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    conn.Close();
                }

                sql = @"
IF OBJECT_ID('norbeza.CtiIcons', 'U') IS NULL
BEGIN
    CREATE TABLE norbeza.CtiIcons (
        ICO_ID INT PRIMARY KEY IDENTITY(1,1),
        ICO_PckID INT NOT NULL,
        ICO_IkonaNazwa VARCHAR(255) NOT NULL,
        ICO_Wartosc IMAGE
    )
END";
                using (var conn = new System.Data.SqlClient.SqlConnection(IconHelper.ConnStr))
                {
                    conn.Open();
                    using (var cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    conn.Close();
                }

                _TablesCreated = true;
                _ConnStr = IconHelper.ConnStr;
            }
            catch {
                _TablesCreated = false;
            }
        }
    }
}
