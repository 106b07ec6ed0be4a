/*
 * Registers an AutoMapper map that turns a CloseCurrentPlaySessionByAccountIdInternalResponse into
 * its internal output DTO, copying members whose names match by convention.
 */
using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    public class CloseCurrentPlaySessionByAccountIdInternalOutDtoProfile : Profile
    {
        public CloseCurrentPlaySessionByAccountIdInternalOutDtoProfile()
        {
            CreateMap<CloseCurrentPlaySessionByAccountIdInternalResponse, CloseCurrentPlaySessionByAccountIdInternalOutDto>();
        }
    }
}
