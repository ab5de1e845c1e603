using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Messages of the USMT exchange (dbo.USMTInformationMessageSet).
    /// </summary>
    public class USMTInformationMessageDAO : GenericDAO<USMTInformationMessage>
    {
        public USMTInformationMessageDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The first message linked to the object of the kind (8 checkup, 9 deregistration, 10 certificate).</summary>
        public USMTInformationMessage GetByObjectId(long objectId, int objectType)
        {
            return Set.SqlQuery("select * from dbo.USMTInformationMessageSet where USMTObject_Id = {0} and ObjectType = {1} order by Id limit 1",
                                objectId, objectType).FirstOrDefault();
        }

        public IEnumerable<Guid> GetGuidGroupInformationMessageI01()
        {
            return GetGroups("I01");
        }

        public IEnumerable<Guid> GetGuidGroupInformationMessageI02()
        {
            return GetGroups("I02");
        }

        public IEnumerable<Guid> GetGuidGroupInformationMessageI03()
        {
            return GetGroups("I03");
        }

        /// <summary>A message of the group already linked to an object; null when none is.</summary>
        public USMTInformationMessage CheckIsNullObjectIdForGroup(Guid messageId)
        {
            return Set.SqlQuery("select * from dbo.USMTInformationMessageSet where MessageId = {0} and USMTObject_Id is not null order by Id limit 1",
                                messageId).FirstOrDefault();
        }

        /// <summary>The first message of the group.</summary>
        public USMTInformationMessage GetByMessageId(Guid messageId)
        {
            return Set.SqlQuery("select * from dbo.USMTInformationMessageSet where MessageId = {0} order by Id limit 1", messageId).FirstOrDefault();
        }

        public List<USMTInformationMessage> GetByMessageIdAndObjectIdNull(Guid messageId)
        {
            return Set.SqlQuery("select * from dbo.USMTInformationMessageSet where MessageId = {0} and USMTObject_Id is null order by Id", messageId);
        }

        /// <summary>Groups of incoming messages of the type that still have a message without an object.</summary>
        private IEnumerable<Guid> GetGroups(string messageType)
        {
            return Set.SqlQuery("select * from dbo.USMTInformationMessageSet where MessageType = {0} and USMTObject_Id is null order by Id",
                                messageType).Where(x => x.MessageId.HasValue).Select(x => x.MessageId.Value).Distinct().ToList();
        }
    }
}
