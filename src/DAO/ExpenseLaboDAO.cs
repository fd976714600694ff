/*
 * Filters laboratory expenses by laboratory, material, patient, expense code and date range, alone
 * or combined. Every method returns the matching rows ordered by Id, with their collections
 * loaded.
 */
using System;
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Laboratory expenses; every date bound is inclusive.
    /// </summary>
    public class ExpenseLaboDAO : GenericDAO<ExpenseLaboEntity, int>, IExpenseLaboDAO
    {
        public IList<ExpenseLaboEntity> SelectAllExpenseLaboByDateTime(DateTime fromDate, DateTime toDate)
        {
            // Both bounds are included, so a row dated exactly fromDate or toDate is returned. A
            // fromDate later than toDate returns nothing.
            return Select(false, "ExpenseDate BETWEEN @p0 AND @p1", fromDate, toDate);
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLabo(int idLabo)
        {
            return Select(false, "LaboID = @p0", idLabo);
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByExpenseCode(string expenseCode)
        {
            // Code and patient name match as case-insensitive parts of the column, and an empty
            // text matches every row.
            return Select(false, Contains("ExpenseCode", 0), expenseCode);
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByPatientID(int patientID)
        {
            // PatientID matches the patient by number; PatientName below matches by text.
            return Select(false, "PatientID = @p0", patientID);
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByPatientName(string patientName)
        {
            return Select(false, Contains("PatientName", 0), patientName);
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLaboAndIdMaterial(int idLabo, int idMaterialLabo)
        {
            // Both are exact matches, and both conditions must hold at once.
            return Select(false, "LaboID = @p0 AND MaterialLaboID = @p1", idLabo, idMaterialLabo);
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdMaterialLabo(int idMaterialLabo)
        {
            return Select(false, "MaterialLaboID = @p0", idMaterialLabo);
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeLabo(int idLabo, DateTime fromDate, DateTime toDate)
        {
            // Parameters follow the argument order: @p0 is idLabo, and @p1 and @p2 are the date
            // bounds.
            return Select(false, "LaboID = @p0 AND ExpenseDate BETWEEN @p1 AND @p2", idLabo, fromDate, toDate);
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeMaterialLabo(int idMaterialLabo, DateTime fromDate, DateTime toDate)
        {
            return Select(false, "MaterialLaboID = @p0 AND ExpenseDate BETWEEN @p1 AND @p2", idMaterialLabo, fromDate, toDate);
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByDateTimeIdLaboIdMaterial(int idLabo, int idMaterialLabo, DateTime fromDate, DateTime toDate)
        {
            // Here @p0 is idLabo, @p1 is idMaterialLabo, @p2 is fromDate and @p3 is toDate.
            return Select(false, "LaboID = @p0 AND MaterialLaboID = @p1 AND ExpenseDate BETWEEN @p2 AND @p3", idLabo, idMaterialLabo, fromDate, toDate);
        }
    }
}
