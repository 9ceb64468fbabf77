/*
 * Adds no members; its constructor forwards a parent Guid and title to DBGuidObject.
 */
using System;
using Db4objects.Db4o;

namespace WinHeist.Model
{
    public class ProjectStatus : DBGuidObject
   {

        public ProjectStatus(Guid pid, string title )
            :base( pid, title )
        {
        }

   }
}
