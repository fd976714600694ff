using System.Collections.Generic;
using Entities;
using DAOInterfaces.Transactions;

namespace DAOInterfaces
{
    /// <summary>
    /// Configuration rows; a licence key is kept as several rows under one name.
    /// </summary>
    public interface IConfigurationDAO : IGenericDAO<ConfigurationEntity, int>
    {
        /// <summary>
        /// The first row under that name, or null.
        /// </summary>
        ConfigurationEntity SelectByName(string name);
        /// <summary>
        /// Every row under that name, in the order saved.
        /// </summary>
        IList<ConfigurationEntity> SelectAllPartLicenseKey(string name);
        void DeleteLicenseKey(string name, TransactionState state);
        /// <summary>
        /// Leaves one row under that name, holding value.
        /// </summary>
        void DeleteAndUpdateConfigurationByConfigName(string name, string value);
    }
}
