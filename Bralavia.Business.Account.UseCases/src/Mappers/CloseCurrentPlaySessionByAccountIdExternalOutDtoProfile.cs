/*
 * Registers an AutoMapper map that turns a CloseCurrentPlaySessionByAccountIdExternalResponse into
 * its external output DTO, copying members whose names match by convention.
 */
using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    public class CloseCurrentPlaySessionByAccountIdExternalOutDtoProfile : Profile
    {
        public CloseCurrentPlaySessionByAccountIdExternalOutDtoProfile()
        {
            CreateMap<CloseCurrentPlaySessionByAccountIdExternalResponse, CloseCurrentPlaySessionByAccountIdExternalOutDto>();
        }
    }
}
