// PayOrderTemplate's pay order type (advance or retainage payment) is the enum
// Velbetro.Shop.Analysis.ExchangeData.Enums.EPayOrderType of 002: one enum, known here under this name too.
global using PayOrderType = Velbetro.Shop.Analysis.ExchangeData.Enums.EPayOrderType;
