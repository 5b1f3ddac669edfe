using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
    public class OperationsManager
    {
        #region Members
        Database db;

        /// <summary>
        /// Values stored in Operation.OperationType. Only Inspection and Certification are used by
        /// this class.
        /// </summary>
        struct OperationType
        {
            public const string Certification = "Certification";
            public const string Inspection = "Inspection";
            public const string WorkOrder = "WorkOrder";
            public const string PreventativeMaintenance = "PreventativeMaintenance";
            public const string Rental = "Rental";
        }

        public int Count
        {
            get
            {
                return db.OperationCount;
            }
        }
        #endregion

        #region OperationsManager
        public OperationsManager(Database database)
        {
            db = database;
        }
        #endregion

        #region Save, Get, Delete

        public string GetOperationType(int operationID)
        {
            // Stays empty when the operation is missing (null throws below) or when the lookup
            // throws.
            string opType = string.Empty;

            try
            {
                Operation op = GetOperationByOperationID(operationID);
                opType = op.OperationType;
            }
            catch (Exception)
            {
            }

            return opType;
        }

        public int SaveOperation(Operation operation)
        {
            return db.SaveRow(operation);
        }

        public Task<int> SaveOperationsAsync(IEnumerable<Operation> operations)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(operations);
            });
        }

        /// <summary>
        /// This function Deletes (Actually just set its Status to D) a row in Operations table witht the matching OperationID
        /// </summary>
        /// <param name="OperationID">PK to delete a speific Operation</param>
        /// <returns>
        /// <B>0</B> --> Error or No rows are delete<br/>
        /// <B>1</B> --> Single row was deleted
        /// </returns>
        public int DeleteOperation(int OperationID)
        {
            int iReturn = 0;

            try
            {
                Operation operation = GetOperationByOperationID(OperationID);
                // A missing operation throws here. That exception, or any save failure, is
                // swallowed and gives 0.
                operation.Status = "D";
                iReturn = db.SaveRow(operation);
            }
            catch (Exception)
            {
            }

            return iReturn;
        }

        /// <summary>
        /// Returns Operation with Matching OperationID
        /// </summary>
        /// <param name="OperationID">PK for search</param>
        /// <returns>
        /// <B>Operation Object</B> --> Operation Object with Entire details<br/>
        /// <B>NULL</B> --> If Operation does not Exists
        /// </returns>
        public Operation GetOperationByOperationID(int OperationID)
        {
            Operation operation = null;

            operation = db.GetOperationByOperationID(OperationID);

            return operation;
        }

        public Task<List<Operation>> GetOperationsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetOperations();
            });
        }

        public Task<List<Operation>> GetOperationsByOperationTypeAsync(string OperationType)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetOperations().Where(s => s.OperationType == OperationType).ToList();
            });
        }

        public Task<List<Operation>> GetOperationsByClientUID(int ClientUID, bool includeSubForms)
        {
            return Task.Factory.StartNew(() =>
            {
                // Rows with ClientUID 0 are shared by all clients and are included. DistinctBy
                // keeps the first row seen for each OperationID. There is no Status filter here.
                var ops = db.GetOperations().Where(s => s.ClientUID == ClientUID || s.ClientUID == 0).DistinctBy(d => d.OperationID);

                if (!includeSubForms)
                {
                    // Sub forms are left out unless the caller asks for them.
                    ops = ops.Where(x => x.IsSubForm == false);
                }

                return ops.ToList();
            });
        }

        public Task<List<Operation>> GetInspections(int ClientUID)
        {
            return GetOperations(ClientUID, OperationType.Inspection);
        }

        public Task<List<Operation>> GetCertifications(int ClientUID)
        {
            return GetOperations(ClientUID, OperationType.Certification);

        }
        #endregion

        #region Private Functions
        private Task<List<Operation>> GetOperations(int ClientUID, string Type)
        {
            // Get All Inspections/Certifications
            var Operations = db.GetOperations().Where(o =>
                (o.ClientUID == ClientUID || o.ClientUID == 0) &&
                o.OperationType == Type &&
                o.Status == "A").OrderBy(o => o.ShortDescription);

            var OperationsListing = Operations.ToList();

            return Task.Factory.StartNew(() =>
            { return OperationsListing; });
        }

        /// <summary>
        /// Returns the sub form associations of the master Operation with Matching OperationID
        /// </summary>
        /// <param name="MasterOperationID">PK of the master Operation</param>
        /// <returns>
        /// <B>List of MPFAssociations</B> --> The sub form associations of the master Operation
        /// </returns>
        public Task<List<MPFAssociations>> GetSubFormOperationsByMasterOpId(int MasterOperationID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetSubFormOperationsByOperationID(MasterOperationID);
            });
        }
        #endregion
    }
}
