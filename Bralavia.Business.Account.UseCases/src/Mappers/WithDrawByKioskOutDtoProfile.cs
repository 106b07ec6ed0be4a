using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    /// <summary>
    /// Maps the kiosk withdrawal responses, full and partial, to their outputs by matching member names.
    /// </summary>
    public class WithDrawByKioskOutDtoProfile : Profile
    {
        public WithDrawByKioskOutDtoProfile()
        {
            CreateMap<WithDrawByKioskResponse, WithDrawByKioskOutDto>();
            CreateMap<PartialWithDrawByKioskResponse, PartialWithDrawByKioskOutDto>();
        }
    }
}
