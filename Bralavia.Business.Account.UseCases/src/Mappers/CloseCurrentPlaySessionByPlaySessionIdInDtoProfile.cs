/*
 * Registers an AutoMapper map that builds a CloseCurrentPlaySessionByPlaySessionIdRequest from its
 * input DTO, filling destination members from same-named source members by convention.
 */
using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    public class CloseCurrentPlaySessionByPlaySessionIdInDtoProfile : Profile
    {
        public CloseCurrentPlaySessionByPlaySessionIdInDtoProfile()
        {
            CreateMap<CloseCurrentPlaySessionByPlaySessionIdInDto, CloseCurrentPlaySessionByPlaySessionIdRequest>();
        }
    }
}
