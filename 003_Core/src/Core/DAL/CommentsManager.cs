/*
 * Reads and writes Comment rows through the shared Database. DeleteComment loads a comment by ID,
 * sets Status to "D" and saves it through SaveComment, and the query by client runs on a
 * thread-pool thread.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class CommentsManager
    {
        Database db;

        public CommentsManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                return db.CommentCount;
            }
        }

        public int SaveComment(Comment comment)
        {
            return db.SaveRow(comment);
        }

        public int DeleteComment(int CommentID)
        {
            int retVal = 0;

            try
            {
                Comment comment = GetCommentByCommentID(CommentID);
                comment.Status = "D";
                // Going through SaveComment keeps deletes on the same save path as ordinary edits,
                // and returns that save's result.
                retVal = SaveComment(comment);

            }
            catch (Exception ex)
            {
            }

            return retVal;
        }

        public Comment GetCommentByCommentID(int CommentID)
        {
            return db.GetCommentByCommentID(CommentID);
        }

        public Task<List<Comment>> GetCommentsByClientUIDAsync(int ClientUID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetCommentsByClientUID(ClientUID);
            });
        }
    }
}
