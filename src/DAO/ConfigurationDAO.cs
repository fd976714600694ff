/*
 * Reads, deletes and rewrites configuration rows by name, where one name can own several rows.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;
using DAOInterfaces.Transactions;

namespace DAO
{
    /// <summary>
    /// Configuration rows; a licence key is kept as several rows under one name.
    /// </summary>
    public class ConfigurationDAO : GenericDAO<ConfigurationEntity, int>, IConfigurationDAO
    {
        public ConfigurationEntity SelectByName(string name)
        {
            IList<ConfigurationEntity> list = SelectAllPartLicenseKey(name);
            // Rows come ordered by Id, so this is the lowest-Id row of the name, or null when
            // there is none.
            return list.Count > 0 ? list[0] : null;
        }

        public IList<ConfigurationEntity> SelectAllPartLicenseKey(string name)
        {
            return Select(false, "ConfigurationName = @p0", name);
        }

        public void DeleteLicenseKey(string name, TransactionState state)
        {
            Execute(state, () => Query("DELETE FROM tbConfiguration WHERE ConfigurationName = @p0", name));
        }

        public void DeleteAndUpdateConfigurationByConfigName(string name, string value)
        {
            // Leaves exactly one row for the name, in a transaction of its own that is committed.
            // Rows with Ids 4, 5 and 6 become row 4 holding value; with no row, one is inserted.
            Execute(null, () => Query("DELETE FROM tbConfiguration WHERE ConfigurationName = @p0 AND Id > (SELECT min(Id) FROM tbConfiguration WHERE ConfigurationName = @p0); "
                + "UPDATE tbConfiguration SET ConfigurationValue = @p1 WHERE ConfigurationName = @p0; "
                + "INSERT INTO tbConfiguration (ConfigurationName, ConfigurationValue) SELECT @p0, @p1 WHERE NOT EXISTS (SELECT 1 FROM tbConfiguration WHERE ConfigurationName = @p0)", name, value));
        }
    }
}
