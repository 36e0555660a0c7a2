using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorvaTo.BusinessTools.BO;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.RenroVo;
using DorvaTo.Interfaces;
using DorvaTo.SignerFX;
using SydaLin;
using SydaLin.Types;
using Xunit;
using Settings = DorvaTo.BusinessTools.Properties.Settings;

namespace DorvaTo.BusinessTools.Tests
{
	/// <summary>Purses, transfers, purse lookup, new purse and messages against the stand-in.</summary>
	public class StubJobsTests : StubTest
	{
		private static decimal BalanceIn(List<PurseInfo> purses, string purse)
		{
			return (decimal)purses.Find(p => p.WMPurse == P(purse)).Amount.Value;
		}

		[Fact]
		public void RefreshShowsTheSeededPursesOfTheMasterAndTheTrustedOnesOfAManagedWmId()
		{
			// As the main window's "Обновить": X9, and for a managed WMID also X15a, into the settings.
			UserSettings settings = new UserSettings(W(Tester), UserSettings.AuthorizationMode.Classic, null);
			settings.AddPurses(null, Call(() => PursesProvider.Get(W(Tester))));
			Assert.Equal(new[] { "Рабочий Z: Z111111111111 (1000)", "Рабочий R: R111111111112 (50000)" },
				settings.GetCurrentPurseInfo2List().ConvertAll(p => p.ToString()));

			settings.AddSlave(new UserSettings.Slave(new WmIdInfo(W(Helper), "Helper"), new List<PurseInfo2>()));
			settings.CurrentWmIdInfo = settings.SlaveList[1].WmIdInfo;
			List<PurseInfo> purses = Call(() => PursesProvider.Get(W(Helper)));
			List<Trust> trusts = Call(() => Trust1Provider.Get(W(Tester))).FindAll(t => t.Master == W(Helper));
			settings.AddPurses(trusts, purses);
			PurseInfo2 managed = Assert.Single(settings.GetCurrentPurseInfo2List());
			Assert.Equal("Доверенный Z: Z333333333331 (300)", managed.ToString());
			Assert.True(managed.Trust.Value.TransTurst);
		}

		[Fact]
		public void TransferMovesTheMoneyAndTheNextPurseListShowsIt()
		{
			long id = Call(() => TranProvider.Send(P(TesterZ), P(ShopZ), (Amount)10m, 0, "", "За товар", 0));
			Assert.True(id > 0);
			Assert.Equal(990m, BalanceIn(Call(() => PursesProvider.Get(W(Tester))), TesterZ));
			Assert.Equal(510m, Stub.Balance(ShopZ));
		}

		[Fact]
		public void TransferAboveTheBalanceFailsWith17AndTransExceptionsText()
		{
			TransExceptions e = Assert.Throws<TransExceptions>(
				() => Call(() => TranProvider.Send(P(TesterZ), P(ShopZ), (Amount)1000.01m, 0, "", "Слишком много", 0)));
			Assert.Equal(17, e.Retval);
			Assert.Contains("не достаточно денег в кошельке", e.Message);
			Assert.Equal(1000m, Stub.Balance(TesterZ));
		}

		[Fact]
		public void FindWmIdGivesTheOwnerOfAPurseAndNoneForAnUnknownOne()
		{
			Assert.True(W(Shop) == Call(() => FindWMPurseProvider.Do(P(ShopZ))).Value);
			Assert.Null(Call(() => FindWMPurseProvider.Do(P("Z999999999999"))));
		}

		[Fact]
		public void ANewPurseAppearsInThePurseList()
		{
			PurseInfo created = Call(() => CreatePurseProvider.Create(W(Tester), Purse.PurseType.E, "Новый E"));
			Assert.Equal(Purse.PurseType.E, created.WMPurse.Type);
			Assert.Contains(Call(() => PursesProvider.Get(W(Tester))),
				p => p.WMPurse == created.WMPurse && (decimal)p.Amount.Value == 0m && p.Desc == "Новый E");
		}

		[Fact]
		public void AMessageIsAccepted()
		{
			Call(() => SendMsgProvider.Send(W(Shop), "Привет", "Текст сообщения"));
			Assert.Equal(1, Stub.MessageCount(Shop));

			using (SendMessageForm form = new SendMessageForm(null))
			{
				form.Show();
				Field<Control>(form, "wmIdDigitTextBox").Text = Shop;
				Field<Control>(form, "contentTextBox").Text = "Текст сообщения";
				Assert.True(Field<Control>(form, "okButton").Enabled);
				Field<Control>(form, "wmIdDigitTextBox").Text = Shop.Substring(1);
				Assert.False(Field<Control>(form, "okButton").Enabled);
			}
		}

		[Fact]
		public void TheTransferFormStaysOpenUntilItsTransferIsDone()
		{
			using (TransferForm form = new TransferForm(P(TesterZ), new List<Purse> { P(TesterZ) }))
			{
				form.Show();
				Field<Control>(form, "toTextBox").Text = ShopZ;
				Field<Control>(form, "amountTextBox").Text = "10";
				Field<Control>(form, "descriptionTextBox").Text = "За товар";
				Call(() => typeof(TransferForm).GetMethod("okButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }));
				// "Отмена", Esc and the window's close box all come here while the money is on its way.
				form.Close();
				Assert.False(form.IsDisposed);
				for (int i = 0; i < 1000 && !form.IsDisposed; i++)
				{
					Application.DoEvents();
					Thread.Sleep(10);
				}
				Assert.True(form.IsDisposed);
			}
			Assert.Equal(990m, Stub.Balance(TesterZ));
		}

		private sealed class FixedReqnInitializer : X.XInitializer
		{
			public FixedReqnInitializer()
				: base(WmId.Parse(Tester), new Signer(new Extractor(SignerFXTests.KeyFile(), Tester, "keypass1").Keys)) { }

			public override long GetId() { return 42; }
		}

		[Fact]
		public void AReqnThatDoesNotGrowIsRefusedWith102()
		{
			X9 x9 = new X9(new FixedReqnInitializer());
			Assert.Equal(2, x9.Send(W(Tester)).Count);
			Assert.Equal(102, Assert.ThrowsAny<WMException>(() => x9.Send(W(Tester))).Retval);
		}

		[Fact]
		public void TransmitterKeepsTheAddressPathWhenTheSettingSwapsTheHost()
		{
			Uri code = new Uri("https://w3s.dorvato.ru/asp/XMLPurses.asp?x=1");
			Assert.Equal(Stub.BaseAddress + "asp/XMLPurses.asp?x=1", Transmitter.Resolve(code).ToString());
			Settings.Default["ServerBaseAddress"] = "";
			Assert.Equal(code, Transmitter.Resolve(code));
		}
	}
}
