// DorvaTo.Stub: a stand-in for the DorvaTo payment system's servers, for development and tests.
// It serves the XML interfaces the client library names (X1 ... X16, Classic and Cert paths), the
// passport (X11), the BL level and the SMS SOAP service on http://127.0.0.1:PORT/, keeps its state
// in memory seeded from seed.xml beside it, and does the real work (balances, operations,
// invoices, trusts). It does not check signatures. Run: mono DorvaTo.Stub.exe PORT [seed.xml]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace DorvaTo.Stub
{
	public sealed class StubServer : IDisposable
	{
		public const string SmsNamespace = "http://sms.service.example/web/ws/";
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		class Fail : Exception { public readonly int Code; public Fail(int code, string text) : base(text) { Code = code; } }
		class Wmid { public string Id, Nick, Info, DateReg; public int Bl; public string[] Linked; public XElement Passport; }
		class Purse { public string Name, Owner, Desc; public decimal Amount; }
		class Trust
		{
			public long Id; public string Purse, Owner, To; public bool Inv, Trans, View, Hist;
			public decimal Limit, DayLimit, WeekLimit, MonthLimit, DSum, WSum, MSum; public DateTime Last;
		}
		class Op
		{
			public long Id, TranId, InvId, OrderId; public string Src, Dst, Desc, PCode; public decimal Amount, RestSrc, RestDst, Refunded;
			public int Type; public byte Period; public DateTime Crt, Upd;
		}
		class Invoice
		{
			public long Id, OrderId, TranId; public string Customer, Store, Desc, Address, CustomerPurse;
			public decimal Amount; public byte Period, Expiration; public int State; public DateTime Crt, Upd;
		}
		class Msg { public long Id; public string From, To, Subject, Text; public DateTime Date; }

		readonly object gate = new object();
		readonly List<Wmid> wmids = new List<Wmid>();
		readonly List<Purse> purses = new List<Purse>();
		readonly List<Trust> trusts = new List<Trust>();
		readonly List<Op> ops = new List<Op>();
		readonly List<Invoice> invoices = new List<Invoice>();
		readonly List<Msg> messages = new List<Msg>();
		readonly Dictionary<string, decimal> smsFees = new Dictionary<string, decimal>();
		readonly Dictionary<string, long> lastReqn = new Dictionary<string, long>();
		long seq = 1000, nextPurse = 400000000001;
		HttpListener listener;
		Thread thread;

		#region Start, stop, seed

		/// <summary>Seeds from seed.xml beside this assembly.</summary>
		public StubServer() : this(DefaultSeedPath()) { }

		public StubServer(string seedPath)
		{
			var root = XElement.Load(seedPath);
			foreach (var w in root.Elements("wmid"))
			{
				var id = (string)w.Attribute("id");
				wmids.Add(new Wmid
				{
					Id = id, Bl = (int?)w.Attribute("bl") ?? 0, Nick = (string)w.Attribute("nickname") ?? "",
					Info = (string)w.Attribute("info") ?? "", DateReg = (string)w.Attribute("datereg") ?? "1/1/2000 0:00:00",
					Linked = ((string)w.Attribute("linked") ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries),
					Passport = w.Element("passport")
				});
				foreach (var p in w.Elements("purse"))
					purses.Add(new Purse { Name = (string)p.Attribute("name"), Owner = id, Desc = (string)p.Attribute("desc") ?? "", Amount = Dec((string)p.Attribute("amount")) });
			}
			foreach (var t in root.Elements("trust"))
			{
				var purse = FindPurse((string)t.Attribute("purse"));
				trusts.Add(new Trust
				{
					Id = ++seq, Purse = purse.Name, Owner = purse.Owner, To = (string)t.Attribute("to"),
					Inv = Flag(t, "inv"), Trans = Flag(t, "trans"), View = Flag(t, "view"), Hist = Flag(t, "hist"),
					Limit = Dec((string)t.Attribute("limit")), DayLimit = Dec((string)t.Attribute("daylimit")),
					WeekLimit = Dec((string)t.Attribute("weeklimit")), MonthLimit = Dec((string)t.Attribute("monthlimit")), Last = Now
				});
			}
			foreach (var f in root.Elements("smsfee"))
				smsFees[(string)f.Attribute("purse")] = Dec((string)f.Attribute("amount"));
			foreach (var o in root.Elements("transfer"))
				Move(FindPurse((string)o.Attribute("src")), FindPurse((string)o.Attribute("dst")), Dec((string)o.Attribute("amount")),
					(string)o.Attribute("desc") ?? "", (byte)((int?)o.Attribute("period") ?? 0), (string)o.Attribute("pcode") ?? "", 0);
			foreach (var i in root.Elements("invoice"))
			{
				var inv = new Invoice
				{
					Id = ++seq, OrderId = (long?)i.Attribute("orderid") ?? 0, Customer = (string)i.Attribute("customer"), Store = (string)i.Attribute("store"),
					Amount = Dec((string)i.Attribute("amount")), Desc = (string)i.Attribute("desc") ?? "", Address = (string)i.Attribute("address") ?? "",
					Period = (byte)((int?)i.Attribute("period") ?? 0), Expiration = (byte)((int?)i.Attribute("expiration") ?? 0), Crt = Now, CustomerPurse = ""
				};
				inv.Upd = inv.Crt;
				invoices.Add(inv);
			}
		}

		static string DefaultSeedPath()
		{
			var here = Path.Combine(Path.GetDirectoryName(typeof(StubServer).Assembly.Location) ?? ".", "seed.xml");
			return File.Exists(here) ? here : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
		}

		/// <summary>The address clients should use, e.g. http://127.0.0.1:8700/ (null when stopped).</summary>
		public string BaseAddress { get; private set; }

		/// <summary>Starts on a free loopback port and returns it.</summary>
		public int Start()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Start(port);
			return port;
		}

		public void Start(int port)
		{
			if (listener != null) throw new InvalidOperationException("already started");
			BaseAddress = "http://127.0.0.1:" + port.ToString(Inv) + "/";
			listener = new HttpListener();
			listener.Prefixes.Add(BaseAddress);
			listener.Start();
			thread = new Thread(Loop) { IsBackground = true, Name = "DorvaTo.Stub" };
			thread.Start();
		}

		public void Stop()
		{
			var l = listener;
			if (l == null) return;
			listener = null;
			BaseAddress = null;
			try { l.Close(); } catch (ObjectDisposedException) { }
			thread.Join(5000);
		}

		public void Dispose() { Stop(); }

		/// <summary>A purse's balance now, or null for an unknown purse (for tests).</summary>
		public decimal? Balance(string purse)
		{
			lock (gate) { var p = purses.FirstOrDefault(x => x.Name == purse); return p == null ? (decimal?)null : p.Amount; }
		}

		/// <summary>How many messages (X6) a WMID has received (for tests).</summary>
		public int MessageCount(string wmid)
		{
			lock (gate) return messages.Count(m => m.To == wmid);
		}

		public static int Main(string[] args)
		{
			int port;
			if (args.Length < 1 || !int.TryParse(args[0], NumberStyles.None, Inv, out port))
			{
				Console.Error.WriteLine("usage: DorvaTo.Stub.exe PORT [seed.xml]");
				return 2;
			}
			var server = args.Length > 1 ? new StubServer(args[1]) : new StubServer();
			server.Start(port);
			Console.WriteLine("DorvaTo stand-in listening on " + server.BaseAddress);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		#endregion

		#region HTTP

		void Loop()
		{
			var l = listener;
			while (l != null && l.IsListening)
			{
				HttpListenerContext c;
				try { c = l.GetContext(); }
				catch (Exception) { break; }
				try { Serve(c); }
				catch (Exception) { try { c.Response.Abort(); } catch (Exception) { } }
			}
		}

		void Serve(HttpListenerContext c)
		{
			string body;
			using (var r = new StreamReader(c.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
			string path = c.Request.Url.AbsolutePath, name = Path.GetFileNameWithoutExtension(path), answer;
			int status = 200;
			lock (gate)
			{
				Sweep();
				if (path.Equals("/web/ws/smssendersvc.asmx", StringComparison.OrdinalIgnoreCase))
					answer = Sms(body, out status);
				else if (name.Equals("XMLBLResolver", StringComparison.OrdinalIgnoreCase))
					answer = BlLevel(c.Request.QueryString["wmid"], body);
				else if (name.Equals("XMLGetWMPassport", StringComparison.OrdinalIgnoreCase))
					answer = Passport(body);
				else
				{
					bool cert = name.EndsWith("Cert", StringComparison.OrdinalIgnoreCase);
					answer = W3s(cert ? name.Substring(0, name.Length - 4) : name, cert, body);
					if (answer == null) status = 404;
				}
			}
			var bytes = Encoding.UTF8.GetBytes(answer ?? "not found: " + path);
			c.Response.StatusCode = status;
			c.Response.ContentType = answer == null ? "text/plain; charset=utf-8" : "text/xml; charset=utf-8";
			c.Response.ContentLength64 = bytes.Length;
			c.Response.OutputStream.Write(bytes, 0, bytes.Length);
			c.Response.OutputStream.Close();
		}

		#endregion

		#region w3s interfaces

		/// <summary>
		/// One w3s request: who sends it (Classic: wmid and sign must be there; Cert: the owner of
		/// the WMID or purse it names), the reqn check (102, per WMID and interface), then the interface's work. Null for
		/// an unknown interface.
		/// </summary>
		string W3s(string name, bool cert, string body)
		{
			Func<XElement, string> named;
			Func<XElement, string, object> work;
			switch (name.ToLowerInvariant())
			{
				case "xmlpurses": named = q => WmidOf(V(q, "getpurses/wmid")).Id; work = Purses; break;
				case "xmlfindwmpurse": named = q => V(q, "testwmpurse/purse") != "" ? PurseOf(V(q, "testwmpurse/purse"), 7).Owner : WmidOf(V(q, "testwmpurse/wmid")).Id; work = FindWmPurse; break;
				case "xmlcreatepurse": named = q => WmidOf(V(q, "createpurse/wmid")).Id; work = CreatePurse; break;
				case "xmlsendmsg": named = q => WmidOf(V(q, "message/receiverwmid")).Id; work = SendMsg; break;
				case "xmltrans": named = q => PurseOf(V(q, "trans/pursesrc"), 11).Owner; work = Transfer; break;
				case "xmloperations": named = q => PurseOf(V(q, "getoperations/purse"), 7).Owner; work = Operations; break;
				case "xmlfinishprotect": named = q => PurseOf(OpOf(V(q, "finishprotect/wmtranid")).Dst, 7).Owner; work = FinishProtect; break;
				case "xmlrejectprotect": named = q => PurseOf(OpOf(V(q, "rejectprotect/wmtranid")).Dst, 7).Owner; work = RejectProtect; break;
				case "xmltransmoneyback": named = q => PurseOf(OpOf(V(q, "trans/inwmtranid")).Dst, 7).Owner; work = Moneyback; break;
				case "xmlinvoice": named = q => PurseOf(V(q, "invoice/storepurse"), 7).Owner; work = MakeInvoice; break;
				case "xmloutinvoices": named = q => PurseOf(V(q, "getoutinvoices/purse"), 7).Owner; work = OutInvoices; break;
				case "xmlininvoices": named = q => WmidOf(V(q, "getininvoices/wmid")).Id; work = InInvoices; break;
				case "xmltrustlist": named = q => WmidOf(V(q, "gettrustlist/wmid")).Id; work = (q, who) => TrustList(q, false); break;
				case "xmltrustlist2": named = q => WmidOf(V(q, "gettrustlist/wmid")).Id; work = (q, who) => TrustList(q, true); break;
				case "xmltrustsave2": named = q => WmidOf(V(q, "trust/slavewmid")).Id; work = TrustSave; break;
				default: return null;
			}
			string reqn = "";
			try
			{
				XElement q;
				try { q = XElement.Parse(body); }
				catch (Exception) { throw new Fail(-100, "запрос не является XML"); }
				reqn = V(q, "reqn");
				string who;
				if (cert) who = named(q);
				else
				{
					who = V(q, "wmid");
					if (!IsWmid(who)) throw new Fail(-15, "неверное значение поля w3s.request/wmid");
					if (V(q, "sign") == "") throw new Fail(-2, "неверное значение поля w3s.request/sign");
					if (wmids.All(w => w.Id != who)) throw new Fail(-12, "идентификатор " + who + " не зарегистрирован");
				}
				long n, last;
				if (!long.TryParse(reqn, NumberStyles.None, Inv, out n)) throw new Fail(-1, "неверное значение поля w3s.request/reqn");
				// reqn grows per WMID and interface.
				string key = who + "/" + name.ToLowerInvariant();
				if (lastReqn.TryGetValue(key, out last) && n <= last)
					throw new Fail(102, "reqn " + reqn + " не больше предыдущего (" + last.ToString(Inv) + ") от " + who);
				lastReqn[key] = n;
				return Answer(reqn, 0, "", work(q, who));
			}
			catch (Fail f) { return Answer(reqn, f.Code, f.Message, null); }
			catch (Exception e) { return Answer(reqn, -100, "ошибка стенда: " + e.Message, null); }
		}

		static string Answer(string reqn, int retval, string retdesc, object payload)
		{
			return new XElement("w3s.response", new XElement("reqn", reqn), new XElement("retval", retval),
				new XElement("retdesc", retdesc), payload).ToString(SaveOptions.DisableFormatting);
		}

		// X9: the purses of a WMID: all of them for the WMID itself, the ones it lets the sender see otherwise.
		object Purses(XElement q, string who)
		{
			var target = WmidOf(V(q, "getpurses/wmid")).Id;
			var list = purses.Where(p => p.Owner == target && (who == target || trusts.Any(t => t.Purse == p.Name && t.To == who && t.View))).ToList();
			return new XElement("purses", new XAttribute("cnt", list.Count), list.Select((p, i) => new XElement("purse", new XAttribute("id", i + 1),
				new XElement("pursename", p.Name), new XElement("amount", A(p.Amount)), new XElement("desc", p.Desc))));
		}

		// X8: the WMID of a purse, or whether a WMID exists (and owns the purse, when both are given).
		object FindWmPurse(XElement q, string who)
		{
			string wmid = V(q, "testwmpurse/wmid"), purse = V(q, "testwmpurse/purse");
			if (purse != "")
			{
				var p = PurseOf(purse, 7);
				if (wmid != "" && wmid != p.Owner) throw new Fail(7, "кошелек " + purse + " не принадлежит " + wmid);
				return new XElement("testwmpurse", new XElement("wmid", p.Owner), new XElement("purse", p.Name));
			}
			return new XElement("testwmpurse", new XElement("wmid", WmidOf(wmid).Id), new XElement("purse"));
		}

		// X16: a new purse of the asked type with a zero balance.
		object CreatePurse(XElement q, string who)
		{
			var owner = WmidOf(V(q, "createpurse/wmid")).Id;
			if (who != owner && !trusts.Any(t => t.Owner == owner && t.To == who))
				throw new Fail(35, who + " не может создавать кошельки для " + owner);
			var type = V(q, "createpurse/pursetype").ToUpperInvariant();
			if (type.Length != 1 || "ZREUYBGCD".IndexOf(type[0]) < 0) throw new Fail(-100, "неверный тип кошелька: " + type);
			while (purses.Any(p => p.Name.Substring(1) == nextPurse.ToString(Inv))) nextPurse++;
			var purse = new Purse { Name = type + (nextPurse++).ToString(Inv), Owner = owner, Desc = V(q, "createpurse/desc"), Amount = 0 };
			purses.Add(purse);
			return new XElement("purse", new XAttribute("id", ++seq), new XElement("pursename", purse.Name),
				new XElement("amount", A(0)), new XElement("desc", purse.Desc));
		}

		// X6: a message is kept for its receiver.
		object SendMsg(XElement q, string who)
		{
			var m = new Msg { Id = ++seq, From = who, To = WmidOf(V(q, "message/receiverwmid")).Id, Subject = V(q, "message/msgsubj"), Text = V(q, "message/msgtext"), Date = Now };
			if (m.Subject == "" || m.Text == "") throw new Fail(-100, "пустая тема или текст сообщения");
			messages.Add(m);
			return new XElement("message", new XAttribute("id", m.Id), new XElement("receiverwmid", m.To),
				new XElement("msgsubj", m.Subject), new XElement("msgtext", m.Text), new XElement("datecrt", Srv(m.Date)));
		}

		// X2: a transfer, plain or protected (held until X5 or X13), optionally paying an invoice.
		object Transfer(XElement q, string who)
		{
			var src = PurseOf(V(q, "trans/pursesrc"), 11, -4);
			var dst = PurseOf(V(q, "trans/pursedest"), 7, -5);
			decimal amount = Amount(V(q, "trans/amount"));
			byte period = ByteOf(V(q, "trans/period"));
			string pcode = V(q, "trans/pcode"), desc = V(q, "trans/desc");
			long tranid = Long(V(q, "trans/tranid"), -3), invId = Long(V(q, "trans/wminvid"), -11);
			if (src == dst) throw new Fail(26, "в операции должны участвовать разные кошельки");
			if (src.Name[0] != dst.Name[0]) throw new Fail(29, "типы кошельков отличаются");
			if (period > 0 && pcode == "") throw new Fail(-9, "код протекции пуст при period > 0");
			if (period == 0 && pcode != "") throw new Fail(-10, "код протекции задан при period = 0");
			var trust = Authorize(who, src, amount);
			if (tranid != 0 && ops.Any(o => o.Src == src.Name && o.TranId == tranid))
				throw new Fail(103, "трансакция с tranid " + tranid.ToString(Inv) + " уже выполнялась");
			Invoice inv = null;
			if (invId != 0)
			{
				inv = invoices.FirstOrDefault(i => i.Id == invId);
				if (inv == null || inv.Store != dst.Name || inv.Customer != src.Owner)
					throw new Fail(21, "счет " + invId.ToString(Inv) + " для " + src.Owner + " на " + dst.Name + " не найден");
				if (inv.State != 0) throw new Fail(21, "счет " + invId.ToString(Inv) + " уже оплачен или отклонен");
				if (inv.Expiration > 0 && inv.Crt.AddDays(inv.Expiration) < Now) throw new Fail(25, "время действия счета закончилось");
				if (period > inv.Period) throw new Fail(22, "по счету оплата с протекцией на " + period.ToString(Inv) + " дн. невозможна");
				if (amount != inv.Amount) throw new Fail(-6, "сумма не равна сумме счета " + A(inv.Amount));
				if (desc == "") desc = inv.Desc;
			}
			if (src.Amount < amount) throw new Fail(17, "на " + src.Name + " " + A(src.Amount) + ", нужно " + A(amount));
			var op = Move(src, dst, amount, desc, period, pcode, tranid);
			Spent(trust, amount);
			if (inv != null)
			{
				op.InvId = inv.Id; op.OrderId = inv.OrderId;
				inv.State = period > 0 ? 1 : 2; inv.TranId = op.Id; inv.CustomerPurse = src.Name; inv.Upd = Now;
			}
			return OpX(op, src.Name);
		}

		// X3: the operations of a purse between two dates, newest first.
		object Operations(XElement q, string who)
		{
			var purse = PurseOf(V(q, "getoperations/purse"), 7);
			Need(Can(who, purse, t => t.Hist), who, purse);
			DateTime from, to;
			Range(V(q, "getoperations/datestart"), V(q, "getoperations/datefinish"), out from, out to);
			var list = ops.Where(o => (o.Src == purse.Name || o.Dst == purse.Name) && o.Crt >= from && o.Crt <= to).OrderByDescending(o => o.Id).ToList();
			return new XElement("operations", new XAttribute("cnt", list.Count), list.Select(o => OpX(o, purse.Name)));
		}

		// X5: the receiver finishes a protected transfer with its code.
		object FinishProtect(XElement q, string who)
		{
			var op = Pending(q, "finishprotect/wmtranid", who);
			if (V(q, "finishprotect/pcode") != op.PCode) throw new Fail(16, "неверный код протекции");
			var dst = FindPurse(op.Dst);
			dst.Amount += op.Amount;
			op.Type = 0; op.RestDst = dst.Amount; op.Upd = Now;
			SetInvoice(op, 2);
			return OpX(op, op.Dst);
		}

		// X13: the receiver refuses a protected transfer; the money goes back to the sender.
		object RejectProtect(XElement q, string who)
		{
			var op = Pending(q, "rejectprotect/wmtranid", who);
			Return(op);
			return OpX(op, op.Dst);
		}

		// X14: the receiver of a plain operation sends (part of) it back.
		object Moneyback(XElement q, string who)
		{
			var op = OpOf(V(q, "trans/inwmtranid"), 50);
			var dst = FindPurse(op.Dst);
			Need(Can(who, dst, t => t.Trans), who, dst);
			if (op.Type != 0) throw new Fail(51, "операция с протекцией (возвращенная или незавершенная)");
			decimal amount = Amount(V(q, "trans/amount"));
			if (amount > op.Amount - op.Refunded) throw new Fail(52, "сумма возврата больше остатка операции " + A(op.Amount - op.Refunded));
			if (op.Crt.AddDays(14) < Now) throw new Fail(53, "прошло более 14 дней с момента операции");
			if (dst.Amount < amount) throw new Fail(17, "на " + dst.Name + " " + A(dst.Amount) + ", нужно " + A(amount));
			op.Refunded += amount;
			var back = Move(dst, FindPurse(op.Src), amount, "Возврат по операции " + op.Id.ToString(Inv), 0, "", 0);
			return OpX(back, dst.Name);
		}

		// X1: a new invoice from a store purse to a customer, state 0.
		object MakeInvoice(XElement q, string who)
		{
			var store = PurseOf(V(q, "invoice/storepurse"), 7);
			Need(Can(who, store, t => t.Inv), who, store);
			var inv = new Invoice
			{
				Id = ++seq, OrderId = Long(V(q, "invoice/orderid"), -100), Customer = WmidOf(V(q, "invoice/customerwmid")).Id,
				Store = store.Name, Amount = Amount(V(q, "invoice/amount")), Desc = V(q, "invoice/desc"), Address = V(q, "invoice/address"),
				Period = ByteOf(V(q, "invoice/period")), Expiration = ByteOf(V(q, "invoice/expiration")), State = 0, Crt = Now, CustomerPurse = ""
			};
			inv.Upd = inv.Crt;
			invoices.Add(inv);
			return InvX(inv, "invoice");
		}

		// X4: the invoices of a store purse between two dates.
		object OutInvoices(XElement q, string who)
		{
			var store = PurseOf(V(q, "getoutinvoices/purse"), 7);
			Need(Can(who, store, t => t.Inv), who, store);
			DateTime from, to;
			Range(V(q, "getoutinvoices/datestart"), V(q, "getoutinvoices/datefinish"), out from, out to);
			long id = Long(V(q, "getoutinvoices/wminvid"), -100), order = Long(V(q, "getoutinvoices/orderid"), -100);
			var list = invoices.Where(i => i.Store == store.Name && i.Crt >= from && i.Crt <= to && (id == 0 || i.Id == id) && (order == 0 || i.OrderId == order)).ToList();
			return new XElement("outinvoices", new XAttribute("cnt", list.Count), list.Select(i => InvX(i, "outinvoice")));
		}

		// X10: the invoices made out to a customer between two dates.
		object InInvoices(XElement q, string who)
		{
			var customer = WmidOf(V(q, "getininvoices/wmid")).Id;
			if (who != customer && !trusts.Any(t => t.Owner == customer && t.To == who))
				throw new Fail(35, who + " не может смотреть счета " + customer);
			DateTime from, to;
			Range(V(q, "getininvoices/datestart"), V(q, "getininvoices/datefinish"), out from, out to);
			long id = Long(V(q, "getininvoices/wminvid"), -100);
			var list = invoices.Where(i => i.Customer == customer && i.Crt >= from && i.Crt <= to && (id == 0 || i.Id == id)).ToList();
			return new XElement("ininvoices", new XAttribute("cnt", list.Count), list.Select(i => InvX(i, "ininvoice")));
		}

		// X15b (given): the trusts a WMID has given (those X15c saves), master = the trusted WMID.
		// X15a (received): the trusts given to a WMID, master = the purse's owner who gave it.
		object TrustList(XElement q, bool given)
		{
			var wmid = WmidOf(V(q, "gettrustlist/wmid")).Id;
			var list = trusts.Where(t => given ? t.Owner == wmid : t.To == wmid).ToList();
			return new XElement("trustlist", new XAttribute("cnt", list.Count), list.Select(t => TrustX(t, given ? t.To : t.Owner)));
		}

		// X15c: the owner (slavewmid) of a purse lets masterwmid act on it; all flags 0 takes the trust away.
		object TrustSave(XElement q, string who)
		{
			var owner = WmidOf(V(q, "trust/slavewmid")).Id;
			var to = WmidOf(V(q, "trust/masterwmid")).Id;
			var purse = PurseOf(V(q, "trust/purse"), 7);
			if (purse.Owner != owner) throw new Fail(7, "кошелек " + purse.Name + " не принадлежит " + owner);
			if (who != owner) throw new Fail(35, "доверие к " + purse.Name + " может дать только " + owner);
			if (to == owner) throw new Fail(-100, "нельзя дать доверие самому себе");
			var x = q.Element("trust");
			var t = trusts.FirstOrDefault(i => i.Purse == purse.Name && i.To == to);
			if (t == null) { t = new Trust { Id = ++seq, Purse = purse.Name, Owner = owner, To = to, Last = Now }; trusts.Add(t); }
			t.Inv = Flag(x, "inv"); t.Trans = Flag(x, "trans"); t.View = Flag(x, "purse"); t.Hist = Flag(x, "transhist");
			t.Limit = Amount(V(q, "trust/limit"), true); t.DayLimit = Amount(V(q, "trust/daylimit"), true);
			t.WeekLimit = Amount(V(q, "trust/weeklimit"), true); t.MonthLimit = Amount(V(q, "trust/monthlimit"), true);
			if (!t.Inv && !t.Trans && !t.View && !t.Hist) trusts.Remove(t);
			return TrustX(t, to);
		}

		#endregion

		#region Passport, BL, SMS

		static readonly string[] AttestatFields = "tid recalled datecrt regwmid regnickname".Split(' ');
		static readonly string[] ValueFields = ("ctype jstatus osnovainfo nickname infoopen city region country zipcode adres fname iname oname " +
			"pnomer pdate pcountry pcity pbywhom rcountry rcity radres bplace bday bmonth byear name dirfio buhfio inn okpo okonx jadres " +
			"jcountry jcity jzipcode bankname bik ks rs phonehome phonemobile icq fax email web phone cap_owner pasdoc inndoc").Split(' ');
		static readonly string[] LockFields = ("jstatus osnovainfo nickname infoopen city region country adres zipcode fname iname oname pnomer " +
			"pdate pbywhom pcountry pcity rcountry rcity radres bplace bday name dirfio buhfio inn okpo okonx jadres jcountry jcity jzipcode " +
			"bankname bik ks rs fax email web phone phonehome phonemobile icq").Split(' ');

		// X11: a passport; Classic (mode 1) needs wmid and sign, Light (mode 0) sends neither. A WMID
		// without a passport gets a certinfo without attestat.
		string Passport(string body)
		{
			try
			{
				XElement q;
				try { q = XElement.Parse(body); }
				catch (Exception) { throw new Fail(-100, "запрос не является XML"); }
				if (V(q, "params/mode") == "1" || V(q, "wmid") != "")
				{
					if (!IsWmid(V(q, "wmid"))) throw new Fail(-15, "неверное значение поля wmid");
					if (V(q, "sign") == "") throw new Fail(-2, "неверное значение поля sign");
				}
				var id = V(q, "passportwmid");
				if (!IsWmid(id)) throw new Fail(-15, "неверное значение поля passportwmid");
				var cert = new XElement("certinfo", new XAttribute("wmid", id));
				var w = wmids.FirstOrDefault(x => x.Id == id);
				if (w != null && w.Passport != null)
				{
					var p = w.Passport;
					Func<string, string> get = a => (string)p.Attribute(a) ?? (a == "pasdoc" || a == "inndoc" || a == "recalled" ? "0" : "");
					Func<string, string, bool> listed = (list, a) => (" " + ((string)p.Attribute(list) ?? "") + " ").Contains(" " + a + " ");
					var linked = new[] { w }.Concat(w.Linked.Select(l => wmids.FirstOrDefault(x => x.Id == l)).Where(x => x != null));
					cert.Add(new XElement("attestat", new XElement("row", AttestatFields.Select(a => new XAttribute(a, get(a))))),
						new XElement("wmids", linked.Select(x => new XElement("row", new XAttribute("wmid", x.Id), new XAttribute("nickname", x.Nick),
							new XAttribute("info", x.Info), new XAttribute("datereg", x.DateReg)))),
						new XElement("userinfo",
							new XElement("value", new XElement("row", ValueFields.Select(a => new XAttribute(a, get(a))))),
							new XElement("check-lock", new XElement("row", LockFields.Select(a => new XAttribute(a,
								Convert.ToString((listed("protected", a) ? 1 : 0) | (listed("verified", a) ? 2 : 0), 2)))))));
				}
				return Response(0, "", cert);
			}
			catch (Fail f) { return Response(f.Code, f.Message, null); }
		}

		// BL level: GET .../XMLBLResolver.asp?wmid=X or POST <request><wmid>X</wmid></request>.
		string BlLevel(string wmid, string body)
		{
			if (string.IsNullOrEmpty(wmid))
				try { wmid = V(XElement.Parse(body), "wmid"); } catch (Exception) { wmid = ""; }
			var w = wmids.FirstOrDefault(x => x.Id == wmid);
			if (w == null) return Response(6, "WMID " + wmid + " не найден", null);
			return Response(0, "", new object[] { new XElement("wmid", w.Id), new XElement("bl", w.Bl) });
		}

		static string Response(int retval, string retdesc, object payload)
		{
			return new XElement("response", new XElement("retval", retval), new XElement("retdesc", retdesc), payload).ToString(SaveOptions.DisableFormatting);
		}

		// SMS SOAP 1.1: SendSingleSMS(number, text, flash, wmid, purse, dateTime, report, sign) -> int, out pMsgID.
		// The arguments are read by position. 0 sent; 2 bad dateTime; 3 no sign; 4 can't pay; 5 bad number or text.
		string Sms(string body, out int status)
		{
			XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", ns = SmsNamespace;
			XElement call = null;
			try { call = XElement.Parse(body).Descendants().FirstOrDefault(e => e.Name.LocalName == "SendSingleSMS"); }
			catch (Exception) { }
			object result;
			if (call == null)
			{
				status = 500;
				result = new XElement(soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", "неизвестный запрос"));
			}
			else
			{
				status = 200;
				var a = call.Elements().Select(e => e.Value.Trim()).ToArray();
				Func<int, string> arg = i => i < a.Length ? a[i] : "";
				long id = -1;
				int code = SendSms(arg(0), arg(1), arg(3), arg(4), arg(5), arg(7), ref id);
				result = new XElement(ns + "SendSingleSMSResponse", new XElement(ns + "SendSingleSMSResult", code), new XElement(ns + "pMsgID", id));
			}
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
				new XElement(soap + "Body", result)).ToString(SaveOptions.DisableFormatting);
		}

		int SendSms(string number, string text, string wmid, string purse, string dateTime, string sign, ref long id)
		{
			if (!Regex.IsMatch(number, @"^\+\d{10,15}$") || text == "") return 5;
			if (sign == "") return 3;
			DateTime at;
			if (!DateTime.TryParseExact(dateTime, "yyyy-MM-dd HH:mm:ss", Inv, DateTimeStyles.None, out at) || Math.Abs((at - DateTime.Now).TotalDays) > 1) return 2;
			var src = purses.FirstOrDefault(p => p.Name == purse);
			var fee = smsFees.FirstOrDefault(f => src != null && f.Key[0] == src.Name[0]);
			if (fee.Key == null || src.Amount < fee.Value) return 4;
			Trust trust;
			try { trust = Authorize(wmid, src, fee.Value); }
			catch (Fail) { return 4; }
			Move(src, FindPurse(fee.Key), fee.Value, "SMS " + number, 0, "", 0);
			Spent(trust, fee.Value);
			id = ++seq;
			messages.Add(new Msg { Id = id, From = wmid, To = number, Subject = "SMS", Text = text, Date = Now });
			Console.WriteLine("SMS " + id.ToString(Inv) + " to " + number + ": " + text);
			return 0;
		}

		#endregion

		#region Money, access, lookups

		Op Move(Purse src, Purse dst, decimal amount, string desc, byte period, string pcode, long tranid)
		{
			src.Amount -= amount;
			if (period == 0) dst.Amount += amount;
			var op = new Op
			{
				Id = ++seq, TranId = tranid, Src = src.Name, Dst = dst.Name, Amount = amount, Desc = desc, Period = period, PCode = pcode,
				Type = period > 0 ? 4 : 0, RestSrc = src.Amount, RestDst = dst.Amount, Crt = Now
			};
			op.Upd = op.Crt;
			ops.Add(op);
			return op;
		}

		void Return(Op op)
		{
			var src = FindPurse(op.Src);
			src.Amount += op.Amount;
			op.Type = 12; op.RestSrc = src.Amount; op.Upd = Now;
			SetInvoice(op, 3);
		}

		void SetInvoice(Op op, int state)
		{
			var inv = invoices.FirstOrDefault(i => i.Id == op.InvId && op.InvId != 0);
			if (inv != null) { inv.State = state; inv.Upd = Now; }
		}

		// A protected transfer whose period ran out goes back to its sender.
		void Sweep()
		{
			foreach (var op in ops.Where(o => o.Type == 4 && o.Crt.AddDays(o.Period) < Now).ToList()) Return(op);
		}

		Op Pending(XElement q, string path, string who)
		{
			var op = OpOf(V(q, path), 50);
			var dst = FindPurse(op.Dst);
			Need(Can(who, dst, t => t.Trans), who, dst);
			if (op.Type != 4) throw new Fail(18, "операция " + op.Id.ToString(Inv) + " не является незавершенной операцией с протекцией");
			return op;
		}

		bool Can(string who, Purse p, Func<Trust, bool> right)
		{
			return p.Owner == who || trusts.Any(t => t.Purse == p.Name && t.To == who && right(t));
		}

		static void Need(bool ok, string who, Purse p)
		{
			if (!ok) throw new Fail(35, who + " не авторизован для этой операции с " + p.Name);
		}

		// The owner may send from a purse; a trusted WMID may too, within the trust's limits.
		Trust Authorize(string who, Purse src, decimal amount)
		{
			if (src.Owner == who) return null;
			var t = trusts.FirstOrDefault(i => i.Purse == src.Name && i.To == who && i.Trans);
			if (t == null) throw new Fail(111, "кошелек " + src.Name + " не принадлежит " + who);
			var now = Now.Date;
			if (t.Last.Date != now) t.DSum = 0;
			if (WeekStart(t.Last) != WeekStart(now)) t.WSum = 0;
			if (t.Last.Year != now.Year || t.Last.Month != now.Month) t.MSum = 0;
			if (amount > t.Limit || t.DSum + amount > t.DayLimit || t.WSum + amount > t.WeekLimit || t.MSum + amount > t.MonthLimit)
				throw new Fail(35, "сумма превышает лимиты доверия " + who + " к " + src.Name);
			return t;
		}

		static void Spent(Trust t, decimal amount)
		{
			if (t != null) { t.DSum += amount; t.WSum += amount; t.MSum += amount; t.Last = Now; }
		}

		static DateTime WeekStart(DateTime d) { return d.Date.AddDays(-(((int)d.DayOfWeek + 6) % 7)); }

		Wmid WmidOf(string id)
		{
			var w = wmids.FirstOrDefault(x => x.Id == id);
			if (w == null) throw new Fail(6, "WMID " + id + " не найден");
			return w;
		}

		Purse FindPurse(string name) { return purses.First(p => p.Name == name); }

		Purse PurseOf(string name, int missing, int malformed = -100)
		{
			if (!Regex.IsMatch(name, "^[ZREUYBGCD][0-9]{12}$")) throw new Fail(malformed, "неверно задан кошелек: " + name);
			var p = purses.FirstOrDefault(x => x.Name == name);
			if (p == null) throw new Fail(missing, "кошелек " + name + " не найден");
			return p;
		}

		Op OpOf(string id, int missing = 50)
		{
			long n;
			var op = long.TryParse(id, NumberStyles.None, Inv, out n) ? ops.FirstOrDefault(o => o.Id == n) : null;
			if (op == null) throw new Fail(missing, "операция " + id + " не найдена");
			return op;
		}

		#endregion

		#region Shapes

		XElement OpX(Op o, string purse)
		{
			bool outgoing = purse == o.Src;
			return new XElement("operation", new XAttribute("id", o.Id), new XAttribute("ts", o.Id),
				new XElement("pursesrc", o.Src), new XElement("pursedest", o.Dst), new XElement("amount", A(o.Amount)),
				new XElement("comiss", "0"), new XElement("opertype", o.Type), new XElement("rest", A(outgoing ? o.RestSrc : o.RestDst)),
				new XElement("wminvid", o.InvId), new XElement("orderid", o.OrderId), new XElement("tranid", o.TranId),
				new XElement("period", o.Period), new XElement("desc", o.Desc), new XElement("datecrt", Srv(o.Crt)),
				new XElement("dateupd", Srv(o.Upd)), new XElement("corrwm", FindPurse(outgoing ? o.Dst : o.Src).Owner));
		}

		// One shape for X1, X4 (OutInvoice) and X10 (InInvoice); each reads the elements it needs.
		XElement InvX(Invoice i, string name)
		{
			return new XElement(name, new XAttribute("id", i.Id), new XAttribute("ts", i.Id),
				new XElement("orderid", i.OrderId), new XElement("customerwmid", i.Customer), new XElement("storewmid", FindPurse(i.Store).Owner),
				new XElement("storepurse", i.Store), new XElement("amount", A(i.Amount)), new XElement("desc", i.Desc),
				new XElement("address", i.Address), new XElement("period", i.Period), new XElement("expiration", i.Expiration),
				new XElement("state", i.State), new XElement("datecrt", Srv(i.Crt)), new XElement("dateupd", Srv(i.Upd)),
				new XElement("wmtranid", i.TranId), new XElement("customerpurse", i.CustomerPurse));
		}

		// limit goes out as daylimit and daylimit as dlimit, the way CreateTrustForm reads them back.
		XElement TrustX(Trust t, string master)
		{
			return new XElement("trust", new XAttribute("id", t.Id), new XAttribute("inv", t.Inv ? 1 : 0), new XAttribute("trans", t.Trans ? 1 : 0),
				new XAttribute("purse", t.View ? 1 : 0), new XAttribute("transhist", t.Hist ? 1 : 0),
				new XElement("master", master), new XElement("purse", t.Purse), new XElement("daylimit", A(t.Limit)),
				new XElement("dlimit", A(t.DayLimit)), new XElement("wlimit", A(t.WeekLimit)), new XElement("mlimit", A(t.MonthLimit)),
				new XElement("dsum", A(t.DSum)), new XElement("wsum", A(t.WSum)), new XElement("msum", A(t.MSum)),
				new XElement("lastsumdate", ToServer(t.Last).ToString("yyyy.MM.dd", Inv)));
		}

		#endregion

		#region Values and time

		static DateTime Now { get { return DateTime.UtcNow; } }

		static bool Summer(DateTime d)
		{
			var april = new DateTime(DateTime.Now.Year, 4, 1);
			var november = new DateTime(DateTime.Now.Year, 11, 1);
			return d > april.AddDays(-1 - (int)april.AddDays(-1).DayOfWeek).AddHours(2) && d < november.AddDays(-1 - (int)november.AddDays(-1).DayOfWeek).AddHours(3);
		}

		// Server time: UTC+3, plus one hour inside summer time, as WmDateTime reckons it.
		static DateTime ToServer(DateTime utc) { return utc.AddHours(Summer(utc) ? 4 : 3); }

		static string Srv(DateTime utc) { return ToServer(utc).ToString("yyyyMMdd HH:mm:ss", Inv); }

		static DateTime FromServer(string s)
		{
			DateTime d;
			if (!DateTime.TryParseExact(s, "yyyyMMdd HH:mm:ss", Inv, DateTimeStyles.None, out d)) throw new Fail(-100, "неверная дата: " + s);
			d = d.AddHours(-3);
			return Summer(d) ? d.AddHours(-1) : d;
		}

		static void Range(string start, string finish, out DateTime from, out DateTime to)
		{
			from = FromServer(start);
			to = FromServer(finish);
			if (to > from.AddMonths(3)) throw new Fail(1004, "интервал не должен быть больше 3-х месяцев");
		}

		static bool IsWmid(string s) { return Regex.IsMatch(s ?? "", "^[0-9]{12}$"); }

		static string V(XElement x, string path)
		{
			foreach (var n in path.Split('/')) x = x == null ? null : x.Element(n);
			return x == null ? "" : x.Value.Trim();
		}

		static bool Flag(XElement x, string name) { return x != null && ((string)x.Attribute(name) ?? "").Trim() == "1"; }

		static string A(decimal d) { return d.ToString("0.00", Inv); }

		static decimal Dec(string s)
		{
			decimal d;
			return decimal.TryParse(s ?? "", NumberStyles.Number & ~NumberStyles.AllowThousands, Inv, out d) ? d : 0m;
		}

		static decimal Amount(string s, bool zeroOk = false)
		{
			decimal d;
			if (!decimal.TryParse(s, NumberStyles.Number & ~NumberStyles.AllowThousands, Inv, out d) || decimal.Round(d, 2) != d || d < 0)
				throw new Fail(-6, "неверно задана сумма: " + s);
			if (d == 0 && !zeroOk) throw new Fail(13, "сумма должна быть больше нуля");
			return d;
		}

		static byte ByteOf(string s)
		{
			byte b;
			if (s == "") return 0;
			if (!byte.TryParse(s, NumberStyles.None, Inv, out b)) throw new Fail(-100, "неверное число: " + s);
			return b;
		}

		static long Long(string s, int code)
		{
			long n;
			if (s == "") return 0;
			if (!long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out n)) throw new Fail(code, "неверное число: " + s);
			return n;
		}

		#endregion
	}
}
