/*
 * Other expenses: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Other expenses.
    /// </summary>
    public interface IExpenseOtherDAO : IGenericDAO<ExpenseOtherEntity, int>
    {
        IList<ExpenseOtherEntity> SelectExpenseOtherByName(string txtName);
    }
}
