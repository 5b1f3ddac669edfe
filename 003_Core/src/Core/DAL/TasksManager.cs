/*
 * Manages task entity rows over the shared Database: saves, a soft delete, filtered lists, lookup
 * of a custom task name and a check for an attached op result file. The using alias makes Task
 * mean Core.BL.TaskEntity in this file. For that reason the threading Task type is written out in
 * full wherever an asynchronous result is returned.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = Core.BL.TaskEntity;

namespace Core.DAL
{
    public class TasksManager
    {
       private Core.DL.Database db;

       public int Count
       {
           get { return db.TaskCount; }
       }

       public TasksManager(Core.DL.Database database)
       {
           db = database;
       }

       #region >>Public Methods

       public int SaveTask(Task task)
       {
           return db.SaveRow(task);
       }

       public Task<int> SaveTasksAsync(IEnumerable<Task> tasks)
       {
           return System.Threading.Tasks.Task.Factory.StartNew(() =>
           {
               return db.SaveRows(tasks);
           });
       }

       /// <summary>
       /// Soft delete to Status "D"; returns 0 when loading or saving throws.
       /// </summary>
       public int DeleteTask(int TaskID)
       {
           int result = 0;

           try
           {
               Task task = GetTaskByTaskID(TaskID);
               task.Status = "D";
               result = db.SaveRow(task);
           }
           catch (Exception)
           {

           }

           return result;
       }

       public Task GetTaskByTaskID(int TaskID)
       {
           return db.GetTaskByTaskID(TaskID);
       }

       /// <summary>
       /// Loads all tasks and filters them by client in memory on a thread-pool task.
       /// </summary>
       public System.Threading.Tasks.Task<List<Task>> GetTasksByClientUID(int ClientUID)
       {
           return System.Threading.Tasks.Task.Factory.StartNew(() =>
           {
               var results = db.GetTasks().Where(s => s.ClientUID == ClientUID).ToList();
               return results;
           });
       }

       /// <summary>
       /// Matches TaskType by exact, case-sensitive string equality after loading every task.
       /// </summary>
       public System.Threading.Tasks.Task<List<Task>> GetTasksByTaskType(string TaskType)
       {
           return System.Threading.Tasks.Task.Factory.StartNew(() =>
           {
               var results = db.GetTasks().Where(s => s.TaskType == TaskType).ToList();
               return results;
           });
       }

       public System.Threading.Tasks.Task<List<Task>> GetTasksAsync()
       {
           return System.Threading.Tasks.Task.Factory.StartNew(() =>
           {
               var results = db.GetTasks();
               return results;
           });
       }

       /// <summary>
       /// Among tasks of the given type with Status "I", picks the one with the latest ModifiedDate
       /// and returns its ShortDescription. Returns an empty string when none match.
       /// </summary>
       public string GetCustomTaskName(string TaskType) {
           string result = string.Empty;

           try {
               Task task = db.GetTasksByType(TaskType).Where(s => s.Status == "I").OrderByDescending(s => s.ModifiedDate).FirstOrDefault();
               if (task != null) {
                   result = task.ShortDescription;
               }
           } catch (Exception ex) {
               throw ex;
           }

           return result;
       }
       /// <summary>
       /// Same as the overload above, but a task must also belong to the given ClientUID.
       /// </summary>
       public string GetCustomTaskName(string TaskType, int ClientUID) {
           string result = string.Empty;

           try {
               Task task = db.GetTasksByType(TaskType).Where(s => s.ClientUID == ClientUID && s.Status == "I").OrderByDescending(s => s.ModifiedDate).FirstOrDefault();
               if (task != null) {
                   result = task.ShortDescription;
               }
           } catch (Exception ex) {
               throw ex;
           }

           return result;
       }

       /// <summary>
       /// True when the database returns an op result file for this op result and task, false when
       /// it returns null.
       /// </summary>
       public bool HasAttachment(string OpResultsGUID, int TaskID)
       {
           bool result = false;

           try
           {
               OpResultFile opResultFile = db.GetOpResultFileByTaskID(OpResultsGUID, TaskID);
               if (opResultFile != null)
               {
                   result = true;
               }
           }
           catch (Exception ex)
           {
               throw ex;
           }

           return result;
       }

       #endregion
    }
}
