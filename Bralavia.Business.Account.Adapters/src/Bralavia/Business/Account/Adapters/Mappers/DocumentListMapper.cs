/*
 * Converts a WELVOLIA.Common DocumentList into a list of domain Document entities, copying each
 * document's name and content in order.
 */
using System.Collections.Generic;
using System.Linq;
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class DocumentListMapper
    {
        /// <summary>
        /// A null DocumentList returns null rather than an empty list.
        /// </summary>
        public List<Domain.Entities.Document> MapDocumentList(WELVOLIA.Common.DocumentList modelDocumentList)
            => modelDocumentList?.Select(doc => new Domain.Entities.Document
                                                {
                                                    Content = doc.Content,
                                                    Name = doc.Name
                                                })
                                .ToList();
    }
}
