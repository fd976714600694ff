/*
 * Examination types: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Examination types.
    /// </summary>
    public interface IExamineTypeDAO : IGenericDAO<ExamineTypeEntity, int>
    {
        IList<ExamineTypeEntity> SelectExamineTypeByName(string txtName);
    }
}
