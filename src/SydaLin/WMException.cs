using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace SydaLin
{
	/// <summary>
	/// Ошибки, возвращённые DorvaTo.
	/// </summary>
	[Serializable]
	public class WMException : Exception, ISerializable
	{
		private int _retval;
		private string _xml;

		/// <summary>
		/// Номер ошибки.
		/// </summary>
		public int Retval { get { return _retval; } }

		/// <summary>
		/// Данные, которые привели к ошибке. 
		/// </summary>
		public string Xml
		{
			get { return _xml; }
		}

		/// <summary>
		/// Инициализирует экземпляр исключением.
		/// </summary>
		/// <param name="retval">Номер исключения.</param>
		/// <param name="retdesc">Сервер может возвратить дополнительную информацию по ошибке в атрибуте $retdesc</param>
		/// <param name="xml">Данные, которые привели к ошибке</param>
		public WMException(int retval, string retdesc, string xml) : base(string.Format(CultureInfo.InvariantCulture, "Ошибка {0}: {1}.", retval, getMessage(retval, retdesc)))
		{
			_retval = retval;
			_xml = xml;
		}

		/// <summary>
		/// Built-in text takes precedence over the server's retDesc. retDesc is used only when no
		/// built-in text exists, and a fixed placeholder is used when retDesc is also null or
		/// empty.
		/// </summary>
		private static string getMessage(int retVal, string retDesc)
		{
			string s;

			// A code must appear in this outer list for the inner switch to see it. Adding it only
			// to the inner switch has no effect.
			switch(retVal)
			{
				case  4:
				case  5:
				case  6:
				case 13:
				case 17:
				case 14:
				case 15:
				case 19:
				case 23:
				case 25:
				case 26:
				case 29:
				case 30:
				case 35:
				// 16 and 18 are listed but have no text, so they always fall back to retDesc.
				case 16:
				case 18:
				case 1004:
				case 102:	// not listed
				case 110:	// not listed
				case -5:	// not listed
				case -14:	// not listed
				case -110:	// not listed
					switch(retVal)
					{
						case  4: s = "внутренняя ошибка при создании транзакции"; break;
						case  5: s = "идентификатор отправителя не найден"; break;
						case  6: s = "корреспондент не найден"; break;
						case 13: s = "сумма трансакции должна быть больше нуля"; break;
						case 17: s = "не достаточно денег в кошельке для выполнения операции"; break;
						// 4, 15, 19 and 23 share one message, so callers can tell them apart only
						// through Retval.
						case 23:
						case 15:
						case 19: s = "внутренняя ошибка при создании транзакции"; break;
						case 25: s = "время действия оплачиваемого счета закончилось"; break;
						case 26: s = "в операции должны участвовать разные кошельки"; break;
						case 29: s = "типы кошельков отличаются."; break;
						case 30: s = "кошелек не поддерживает прямой перевод"; break;
						case 35: s = "плательщик не авторизован корреспондентом для выполнения данной операции"; break;
						case 16:
						case 18: s = null; break; // not listed
						case 102: s = "не выполнено условие постояного увеличения значения параметра w3s.request/reqn"; break; // not listed
						case 110: s = "нет доступа к интерфейсу. Для регистрации перешлите по внутренней почте на WM ID 941977853154 (Техническая поддержка) краткую информацию о проекте, URL сайта, IP-адрес с которого будут отсылаться запросы, цель и способ использования интерфейса. Кипер подписывающий запросы должен иметь персональный аттестат (запросы обрабатываются до 3х раб. дней)."; break; // not listed
						case -5: s = "сумма операции равна нулю или слишком мала"; break; // not listed
						case -14: s = "проверка подписи не прошла"; break; // not listed
						case -110: s = "запросы отсылаются не с того IP адреса, который указан при регистрации данного интерфейса в технической поддержке";	break; // not listed
						case 1004:
                            s = "интервал не должен быть больше 3-х месяцев"; break;
						default: s = null; break; // not listed
					}
					break;
				default: s = null; break;
			}

			// An empty built-in text is treated like a missing one.
			if(string.IsNullOrEmpty(s))
				return string.IsNullOrEmpty(retDesc)?"сервер не передал описание ошибки":retDesc;

			return s;
		}
	}
}
