/*
 * Searches other receipts by name through the generic Select, with collections loaded.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Other receipts.
    /// </summary>
    public class ReceiveOtherDAO : GenericDAO<ReceiveOtherEntity, int>, IReceiveOtherDAO
    {
        public IList<ReceiveOtherEntity> SelectReceiveOtherByName(string txtName)
        {
            // txtName fills @p0 of the ReceiveOtherName condition.
            return Select(false, Contains("ReceiveOtherName", 0), txtName);
        }
    }
}
