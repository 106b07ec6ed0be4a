/*
 * Maps undo-operation input DTOs onto InputUndoOperation and its related domain types. Whatever
 * the DTO holds, the InputUndoOperation map always sets Account to a newly created Account and
 * GenerateVoucherForUndo to true.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using AutoMapper;
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.Domain.Enums;
  using Bralavia.Business.Account.Interfaces.Dtos;
  using Bralavia.Business.Account.Interfaces.Dtos.Enums;
  using Bralavia.Business.Common.Domain.Enums;

  public class InputUndoOperationProfile : Profile
  {
    public InputUndoOperationProfile()
    {
      CreateMap<OperationCodeDto, OperationCode>();

      CreateMap<UserTypeDto, UserType>();
      // The target is CashierSessionInfo from the Common domain entities, written out in full.
      CreateMap<CashierSessionInfoDto, Bralavia.Business.Common.Domain.Entities.CashierSessionInfo>();

      // InputUndoOperation
      CreateMap<UndoOperationInDto, InputUndoOperation>()
        .ForMember(dest => dest.Account, opt => opt.MapFrom((r,u) => new Domain.Entities.Account()))
        .ForMember(dest => dest.GenerateVoucherForUndo, opt => opt.MapFrom(r => true));
    }
  }
}
