/*
 * Reads, updates and deletes Project records in the db4o container from DB4oRepositoryBase through
 * LINQ queries over db.Cast<Project>(). Id and title lookups return the first match or null, while
 * the all, non-committed and parent queries copy their matches into new lists. UpdateProject and
 * UpdateProjectCommitStatus load the project by id, set fields on it and call db.Store, doing
 * nothing when no project has that id. Deletes call db.Delete on each matching project.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using Db4objects.Db4o;
using Db4objects.Db4o.Linq;
using WinHeist.DBAccess;
using WinHeist.Model;
using System.Windows.Forms;
using Db4objects.Db4o.Query;
#endregion

namespace WinHeist.DBAccess
{
  /// <summary>
  /// Repository for Project records, reading and writing through the db container set up by
  /// DB4oRepositoryBase.
  /// </summary>
  public class DBProjectRepository : DB4oRepositoryBase
  {
    public DBProjectRepository(string fn, bool autoOpen)
      : base(fn, autoOpen)
    { }

    public List<Project> GetAllProjects()
    {
      var projects = from p in db.Cast<Project>()
                       select p;
      return new List<Project>(projects);
    }

    public List<Project> GetAllNoncomittedProjects()
    {
      // Only projects whose Commited flag is false are returned; none gives an empty list.
      var projects = from p in db.Cast<Project>()
                       where(p.Commited == false)
                       select p;
      return new List<Project>(projects);
    }

    public Project GetProjectById(Guid oid)
    {
      var projects = from p in db.Cast<Project>()
                       where(p.ObjectId == oid)
                       select p;
      // Returns null when no project has the id.
      return projects.FirstOrDefault();
    }

    public Project GetProjectByName(string name)
    {
      var projects = from p in db.Cast<Project>()
                       where p.Title == name
                       select p;
      // Several projects may share a title; only the first match is returned.
      return projects.FirstOrDefault();
    }

    public List<Project> GetProjectsByParentId(Guid pid)
    {
      var projects = from p in db.Cast<Project>()
                       where (p.ParentID == pid)
                       select p;
      return new List<Project>(projects);
    }

    public void UpdateProject(Guid oid, string title, string status, DateTime start, DateTime complete, Boolean commited)
    {
      Project po = GetProjectById(oid);
      if (po != null)
      {
        po.Title = title;
        po.ProjectStatus = status;
        po.StartDate = start;
        po.CompleteDate = complete;
        po.Commited = commited;
        db.Store(po);
      }
    }

    public void UpdateProjectCommitStatus(Guid oid, Boolean commited)
    {
      Project po = GetProjectById(oid);
      if (po != null)
      {
        // Only the commit flag changes; every other field keeps its stored value.
        po.Commited = commited;
        db.Store(po);
      }
    }


    public void DeleteProjectById(Guid oid)
    {
      Project po = GetProjectById(oid);
      // An id with no project is ignored.
      if (po != null)
        db.Delete(po);
    }


    public void DeleteProjectsByParentId(Guid pid)
    {
      // Matches are collected into a list first and then deleted one by one; no match leaves the
      // container untouched.
      List<Project> projList = GetProjectsByParentId(pid);
      foreach (Project proj in projList)
      {
        db.Delete(proj);
      }
    }
  }
}
