/*
 * Registers an AutoMapper map that builds a CheckOpenedPlaySessionExternalRequest from a
 * CheckOpenedPlaySessionExternalInDto, filling destination members from same-named source members.
 */
using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    public class CheckOpenedPlaySessionExternalInDtoProfile : Profile
    {
        public CheckOpenedPlaySessionExternalInDtoProfile()
        {
            CreateMap<CheckOpenedPlaySessionExternalInDto, CheckOpenedPlaySessionExternalRequest>();
        }
    }
}
