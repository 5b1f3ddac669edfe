/*
 * Wraps a shared Database object with employee operations. Single-row reads and saves are
 * synchronous, while the Task-returning wrappers run whole-table reads or batch saves on a
 * background task. Deletion only rewrites an employee's status instead of removing the row. Every
 * call goes through the Database passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;
using Core.DL;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class EmployeesManager
    {

        /// <summary>
        /// Set once by the constructor and used by every method.
        /// </summary>
        Database db;


        public Int32 Count
        {
            get { return db.EmployeeCount; }
        }


        public EmployeesManager(Database database)
        {
            db = database;
        }

        public Int32 SaveEmployee(Employee employee)
        {
            return db.SaveRow(employee);
        }

        public Task<Int32> SaveEmployeesAsync(IEnumerable<Employee> employees)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(employees);
            });
        }

        /// <summary>
        /// Soft delete: the employee is fetched by id, its Status is set to "D" and the row is
        /// saved again, so the result is whatever SaveRow reports. Any exception from the lookup or
        /// the save is rethrown to the caller.
        /// </summary>
        public Int32 DeleteEmployee(Int32 EmployeeID)
        {
            Int32 ret = 0;

            try
            {
                Employee emp = GetEmployeeByEmployeeID(EmployeeID);
                emp.Status = "D";

                ret = db.SaveRow(emp);
            }
            catch (Exception)
            {
                throw;
            }

            return ret;
        }

        public Employee GetEmployeeByEmployeeID(Int32 EmployeeID)
        {
            return db.GetEmployeeByEmployeeID(EmployeeID);
        }

        public Task<List<Employee>> GetEmployeesAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetEmployees();
            }); 
        }

        /// <summary>
        /// Loads every employee and filters in memory inside the task. Rows with a null ClientUID
        /// are excluded, only Status "A" rows for the given client are kept, and the result is
        /// sorted by Name.
        /// </summary>
        public Task<List<Employee>> GetEmployeesByClientUID(Int32 ClientUID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetEmployees().Where(s => s.ClientUID != null && 
                                               s.ClientUID == ClientUID && 
                                               s.Status == "A")
                        .OrderBy(s => s.Name).ToList();
            });
        }

        public Employee AuthenticateEmployee(String Username, String PasswordHash, Int32 ClientUID)
        {
            return null;
        }

        public Employee AuthenticateEmployeeByChipID(String ChipID)
        {
            return db.AuthenticateEmployeeByChipId(ChipID);
        }

        public Employee GetEmployeeByUsername(String Name)
        {
            Employee employee = db.GetEmployeeByName(Name);
            return employee;
        }

        public String GetPasswordHash(Int32 EmployeeID)
        {
            var employee = db.GetEmployees().Where(s => s.EmployeeID == EmployeeID).FirstOrDefault();
            return String.Empty;
        }

        public Tuple<Int32, Boolean> GetEmployeeDefaultLocation(Int32 EmployeeID)
        {
            return db.GetEmployeeDefaultLocation(EmployeeID);
        }

        /// <summary>
        /// Returns an empty string, not null, when no employee is found for the id.
        /// </summary>
        public String GetRoleID(Int32 EmployeeID)
        {
            String retVal = String.Empty;

            Employee emp = GetEmployeeByEmployeeID(EmployeeID);
            if(emp != null)
            {
                retVal = emp.RoleID;
            }

            return retVal;
        }
    }
}
