/*
 * Searches other expenses by part of their name.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Other expenses.
    /// </summary>
    public class ExpenseOtherDAO : GenericDAO<ExpenseOtherEntity, int>, IExpenseOtherDAO
    {
        public IList<ExpenseOtherEntity> SelectExpenseOtherByName(string txtName)
        {
            // Matching ignores case; an empty text matches every row and a null one matches none.
            return Select(false, Contains("ExpenseOtherName", 0), txtName);
        }
    }
}
