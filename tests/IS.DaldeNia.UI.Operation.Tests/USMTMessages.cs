using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>Incoming USMT information messages for the download tests, and what the download linked them to.</summary>
    public static class USMTMessages
    {
        /// <summary>Saves one message of the type a result XML, all in one new group; gives the group.</summary>
        public static Guid New(string messageType, int objectType, string text, params string[] xmls)
        {
            Guid group = Guid.NewGuid();
            using (var uow = new UnitOfWork())
            {
                foreach (string xml in xmls)
                {
                    uow.DbSet<USMTInformationMessage>().Add(new USMTInformationMessage
                    {
                        MessageId = group, MessageType = messageType, ObjectType = objectType, CreatedOn = DateTime.Now, Text = text, ResultXml = xml
                    });
                }
                uow.SaveChanges();
            }
            return group;
        }

        /// <summary>The objects the messages of the group are linked to, in the order they were saved.</summary>
        public static List<long?> LinkedObjects(Guid group)
        {
            using (var uow = new UnitOfWork())
            {
                return uow.ExecuteQuery<long?>("select USMTObject_Id from dbo.USMTInformationMessageSet where MessageId = {0} order by Id", group);
            }
        }
    }
}
