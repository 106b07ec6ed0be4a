/*
 * Registers the single map that turns a ValidateAccountInDto into the InputValidateAccount domain
 * input, pairing members by name.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using AutoMapper;
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.Interfaces.Dtos;

  public class InputValidateAccountProfile : Profile
  {
    public InputValidateAccountProfile()
    {
      CreateMap<ValidateAccountInDto, InputValidateAccount>();
    }
  }
}
