/*
 * Searches examination types by part of their name.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Examination types.
    /// </summary>
    public class ExamineTypeDAO : GenericDAO<ExamineTypeEntity, int>, IExamineTypeDAO
    {
        public IList<ExamineTypeEntity> SelectExamineTypeByName(string txtName)
        {
            // Matching ignores case; an empty text matches every type and a null one matches none.
            return Select(false, Contains("ExamineTypeName", 0), txtName);
        }
    }
}
