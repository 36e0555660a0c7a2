using System;
using System.Collections.Generic;
using DorvaTo.BusinessTools.RenroVo;
using DorvaTo.BusinessTools.RenroVo.Internal;
using SydaLin;
using SydaLin.Types;
using Xunit;

namespace DorvaTo.BusinessTools.Tests
{
	/// <summary>The journal, protected transfers, money back and invoices against the stand-in.</summary>
	public class InvoiceJobsTests : StubTest
	{
		private static List<Operation> Journal(string purse)
		{
			return Call(() => new X3(Initializer.Instance).Send(P(purse), From, To));
		}

		private static long ProtectedFromShop(decimal amount, string code)
		{
			As(Shop);
			long id = Call(() => TranProvider.Send(P(ShopZ), P(TesterZ), (Amount)amount, 3, code, "С протекцией", 0));
			As(Tester);
			return id;
		}

		private static void Near(DateTime expected, WmDateTime actual)
		{
			Assert.InRange(((DateTime)actual - expected).Duration(), TimeSpan.Zero, TimeSpan.FromMinutes(1));
		}

		[Fact]
		public void ATransferShowsInTheJournalOfBothPursesWithItsAmountAndCounterpart()
		{
			long id = Call(() => TranProvider.Send(P(TesterZ), P(ShopZ), (Amount)15.5m, 0, "", "За чай", 0));

			Operation sent = Assert.Single(Journal(TesterZ));
			Assert.Equal(id, sent.Id);
			Assert.Equal(15.5m, (decimal)sent.Amount);
			Assert.True(sent.PurseSrc == P(TesterZ) && sent.PurseDest == P(ShopZ));
			Assert.True(W(Shop) == sent.CorrWm);
			Assert.Equal("За чай", sent.Desc);
			Assert.Equal("простой", sent.GetFriendlyType());
			Assert.Equal(984.5m, (decimal)sent.Rest);
			Near(DateTime.Now, sent.DateCrt);

			As(Shop);
			Operation received = Assert.Single(Journal(ShopZ));
			Assert.Equal(id, received.Id);
			Assert.True(W(Tester) == received.CorrWm);
			Assert.Equal(515.5m, (decimal)received.Rest);
		}

		[Fact]
		public void AProtectedTransferReachesTheReceiverOnlyWithItsCode()
		{
			long id = ProtectedFromShop(20m, "секрет");
			Assert.Equal(480m, Stub.Balance(ShopZ));
			Assert.Equal("с протекцией (не завершен)", Assert.Single(Journal(TesterZ)).GetFriendlyType());

			WMException wrong = Assert.ThrowsAny<WMException>(() => Call(() => new X5(Initializer.Instance).Send(id, "не тот")));
			Assert.Equal(16, wrong.Retval);
			Assert.Equal(1000m, Stub.Balance(TesterZ));

			Call(() => new X5(Initializer.Instance).Send(id, "секрет"));
			Assert.Equal(1020m, Stub.Balance(TesterZ));
			Assert.Equal("простой", Assert.Single(Journal(TesterZ)).GetFriendlyType());
		}

		[Fact]
		public void ARefusedProtectedTransferGoesBackToTheSender()
		{
			long id = ProtectedFromShop(20m, "секрет");
			Call(() => new X13(Initializer.Instance).Send(id));
			Assert.Equal(500m, Stub.Balance(ShopZ));
			Assert.Equal(1000m, Stub.Balance(TesterZ));
			Assert.Equal("с протекцией (возвращен)", Assert.Single(Journal(TesterZ)).GetFriendlyType());
		}

		[Fact]
		public void MoneyBackReturnsTheAmount()
		{
			As(Shop);
			long id = Call(() => TranProvider.Send(P(ShopZ), P(TesterZ), (Amount)30m, 0, "", "По ошибке", 0));
			As(Tester);
			Call(() => MoneybackProvider.Do(id, (Amount)30m));
			Assert.Equal(500m, Stub.Balance(ShopZ));
			Assert.Equal(1000m, Stub.Balance(TesterZ));
		}

		[Fact]
		public void AnInvoiceIsOutgoingForTheStoreIncomingForTheCustomerAndPayingItMovesTheMoney()
		{
			As(Shop);
			long invoiceId = Call(() => InvoiceProvider.Send(7, W(Tester), P(ShopZ), (Amount)25m, "Заказ 7", "Москва", 3, 10));
			OutInvoice unpaid = Assert.Single(Call(() => OutInvoicesProvider.Get(P(ShopZ), From, To)));
			Assert.Equal(invoiceId, unpaid.Id);
			Assert.Equal(7, unpaid.OrderId);
			Assert.True(W(Tester) == unpaid.CustomerWmId);
			Assert.Equal(25m, (decimal)unpaid.Amount);
			Assert.Equal("Заказ 7", unpaid.Desc);
			Assert.Equal("Москва", unpaid.Address);
			Assert.Equal(3, unpaid.Period);
			Assert.Equal(10, unpaid.Expiration);
			Assert.Equal("не оплачен", unpaid.GetFriendlyState());
			Assert.Null(unpaid.CustomerPurse);
			Near(DateTime.Now, unpaid.DateCrt);

			As(Tester);
			InInvoice incoming = Call(() => InInvoicesProvider.Get(W(Tester), From, To)).Find(i => i.Id == invoiceId);
			Assert.True(W(Shop) == incoming.StoreWmId && P(ShopZ) == incoming.StorePurse);
			Assert.Equal(ReqState.NotPaid, incoming.State);

			// As PayInvoiceForm pays it: no description, the invoice's id.
			long tranId = Call(() => TranProvider.Send(P(TesterZ), incoming.StorePurse, incoming.Amount, 0, "", "", incoming.Id));
			Assert.Equal(975m, Stub.Balance(TesterZ));
			Assert.Equal(525m, Stub.Balance(ShopZ));
			InInvoice paid = Call(() => InInvoicesProvider.Get(W(Tester), From, To)).Find(i => i.Id == invoiceId);
			Assert.Equal("оплачен без протекции", paid.GetFriendlyState());
			Assert.Equal(tranId, paid.WmTranId);

			As(Shop);
			OutInvoice shown = Assert.Single(Call(() => OutInvoicesProvider.Get(P(ShopZ), From, To)));
			Assert.Equal(ReqState.Paid, shown.State);
			Assert.True(P(TesterZ) == shown.CustomerPurse.Value);
		}

		[Fact]
		public void SavedOutgoingInvoicesHoldAHeaderAndARowPerInvoice()
		{
			Call(() => InvoiceProvider.Send(1, W(Shop), P(TesterZ), (Amount)5m, "Первый", "", 0, 5));
			Call(() => InvoiceProvider.Send(2, W(Shop), P(TesterZ), (Amount)6m, "Второй", "", 0, 5));
			List<OutInvoice> invoices = Call(() => OutInvoicesProvider.Get(P(TesterZ), From, To));
			string file = System.IO.Path.GetTempFileName();
			using (OutInvoicesForm form = new OutInvoicesForm(P(TesterZ), new Help.UserSettings(W(Tester), Help.UserSettings.AuthorizationMode.Classic, null)))
			{
				form.Show();
				System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
				typeof(OutInvoicesForm).GetMethod("mBackgroundWorker_RunWorkerCompleted", flags)
					.Invoke(form, new object[] { null, new System.ComponentModel.RunWorkerCompletedEventArgs(invoices, null, false) });
				typeof(OutInvoicesForm).GetMethod("saveInvoices", flags).Invoke(form, new object[] { file });
			}
			string text = System.IO.File.ReadAllText(file);
			Assert.Contains("ss:ExpandedRowCount=\"3\"", text);
			Assert.Contains("Второй", text);
		}
	}
}
