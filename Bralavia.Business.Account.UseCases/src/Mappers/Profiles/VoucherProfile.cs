/*
 * Registers domain-to-DTO maps for vouchers: Voucher becomes VoucherDto, with maps for voucher
 * parameters, cashier voucher type, print mode and sequence id alongside it, each relying on
 * AutoMapper's member name matching.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.Domain.Enums;
  using Bralavia.Business.Account.Interfaces.Dtos;
  using Bralavia.Business.Account.Interfaces.Dtos.Enums;
  using AutoMapper;

  public class VoucherProfile : Profile
    {
      public VoucherProfile()
      {
        CreateMap<VoucherParameters, VoucherParametersDto>();
        CreateMap<CashierVoucherType, CashierVoucherTypeDto>();
        CreateMap<PrintMode, PrintModeDto>();
        CreateMap<SequenceId, SequenceIdDto>();
        CreateMap<Voucher, VoucherDto>();
      }
    }
}
