/*
 * Registers the one map that turns the domain OutputValidateAccount into ValidateAccountOutDto,
 * pairing members by name.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using AutoMapper;
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.Interfaces.Dtos;

  public class ValidateAccountOutDtoProfile : Profile
  {
    public ValidateAccountOutDtoProfile()
    {
      CreateMap<OutputValidateAccount, ValidateAccountOutDto>();
    }
  }
}
