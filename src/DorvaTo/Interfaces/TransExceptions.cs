/*
 * Wraps a failed-request exception so that it keeps the original return code and XML but carries a
 * fixed Russian message for the codes this class knows. The static getMessage maps the code to its
 * text; for an unknown code it falls back to the server's own message, and then to a fixed text
 * meaning that the server sent no description.
 */
using SydaLin;

namespace DorvaTo.Interfaces
{
	public class TransExceptions : SydaLin.WMException
	{
		/// <summary>
		/// getMessage is static, so it runs while the base constructor's arguments are built,
		/// before this instance exists; it needs only e's code and message.
		/// </summary>
		public TransExceptions(WMException e)
			: base(e.Retval, getMessage(e.Retval, e.Message), e.Xml)
		{
		}

		static string getMessage(int retVal, string retDesc)
		{
			string ret;
			// Negative codes cover request format and signature checks, and positive codes cover
			// transfer failures. Codes 4, 15, 19 and 23 share one text, so the message alone
			// cannot tell them apart, but Retval still can.
			switch (retVal)
			{
                case -110: ret = "запросы отсылаются не с того IP адреса, который указан при регистрации данного интерфейса в технической поддержке"; break;
				case -100: ret = @"общая ошибка при разборе команды. неверный формат команды"; break;

				case -1: ret = @"неверное значение поля w3s.request/reqn"; break;
				case -2: ret = @"неверное значение поля w3s.request/sign"; break;
				case -3: ret = @"неверное значение поля w3s.request/trans/tranid"; break;
				case -4: ret = @"неверно задан кошелек отправителя"; break;
				case -5: ret = @"неверно задан кошелек получателя"; break;
				case -6: ret = @"неверно задана сумма операции"; break;
				case -7: ret = @"неверное описание операции"; break;
				case -8: ret = @"слишком длинный код протекции"; break;
				case -9: ret = @"поле w3s.request/trans/pcode не должно быть пустым если w3s.request/trans/period > 0"; break;
				case -10: ret = @"поле w3s.request/trans/pcode должно быть пустым если w3s.request/trans/period = 0"; break;
				case -11: ret = @"неверное значение поля w3s.request/trans/wmindid"; break;
				case -12: ret = @"идентификатор переданный в поле w3s.request/wmid не зарегистрирован"; break;
				case -14: ret = @"проверка подписи не прошла"; break;
				case -15: ret = @"неверное значение поля w3s.request/wmid"; break;
				case 102: ret = @"не выполнено условие постояного увеличения значения параметра w3s.request/reqn"; break;
				case 103: ret = @"трансакция с таким значением поля w3s.request/trans/tranid уже выполнялась"; break;
				case 110: ret = @"нет доступа к интерфейсу"; break;
				case 111: ret = @"попытка перевода с кошелька не принадлежащего WMID, которым подписывается запрос"; break;
				case 4: ret = @"внутренняя ошибка при создании транзакции"; break;
				case 5: ret = @"идентификатор отправителя не найден"; break;
				case 6: ret = @"корреспондент не найден"; break;
				case 7: ret = @"кошелек получателя не найден"; break;
				case 11: ret = @"кошелек отправителя не найден."; break;
				case 13: ret = @"сумма трансакции должна быть больше нуля"; break;
				case 15: ret = @"внутренняя ошибка при создании транзакции"; break;
				case 17: ret = @"не достаточно денег в кошельке для выполнения операции"; break;
				case 19: ret = @"внутренняя ошибка при создании транзакции"; break;
				case 21: ret = @"счет, по которму совершается оплата не найден"; break;
				case 22: ret = @"по указанному счету оплата с протекцией не возможна"; break;
				case 23: ret = @"внутренняя ошибка при создании транзакции"; break;
				case 25: ret = @"время действия оплачиваемого счета закончилось"; break;
				case 26: ret = @"в операции должны участвовать разные кошельки"; break;
				case 29: ret = @"типы кошельков отличаются."; break;
				case 30: ret = @"кошелек не поддерживает прямой перевод"; break;
				case 35: ret = @"плательщик не авторизован корреспондентом для выполнения данной операции"; break;

				// A null result sends the code to the fallback below, so for example code 1000
				// with server message "x" ends up as "x".
				default: ret = null; break;
			}

			// An empty server message counts as missing, the same as null, so the caller always
			// gets a non-empty message.
			if (string.IsNullOrEmpty(ret))
			{
				if (string.IsNullOrEmpty(retDesc))
				{
					return "сервер не передал описание ошибки";
				}
				else
				{
					return retDesc;
				}
			}
			return ret;
		}
	}
}
