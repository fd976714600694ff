/*
 * Other receipts: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Other receipts.
    /// </summary>
    public interface IReceiveOtherDAO : IGenericDAO<ReceiveOtherEntity, int>
    {
        IList<ReceiveOtherEntity> SelectReceiveOtherByName(string txtName);
    }
}
