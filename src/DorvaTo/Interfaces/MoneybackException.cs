/*
 * Wraps a WMException from the money-back interface, keeping its return code and XML but replacing
 * the message. Codes 50–54 and 103 get a fixed text. Any other code keeps the server's message, or
 * a fixed fallback text when that message is null or empty.
 */
namespace DorvaTo.Interfaces
{
    using System;

    using SydaLin;

    public class MoneybackException : WMException
    {
        /// <summary>
        /// getMessage is static because it is evaluated as a base-constructor argument, before the
        /// instance exists.
        /// </summary>
        public MoneybackException(WMException e)
            : base(e.Retval, MoneybackException.getMessage(e.Retval, e.Message), e.Xml)
        {
        }

        /// <summary>
        /// For example, a retVal of 52 gives its fixed text whatever retDesc says, while a retVal
        /// of 7 with an empty retDesc gives the fallback text.
        /// </summary>
        private static string getMessage(int retVal, string retDesc)
        {
            String message;

            switch (retVal)
            {

                case 50:
                    message = "транзакция inwmtranid не найдена, возможно она была совершена несколько и более месяцев назад или это транзакция между кредитными кошельками";
                    break;

                case 51:
                    message = "транзакция inwmtranid имеет тип с протекцией (возвращенная или незавершенная), вернуть ее данным интерфейсом нельзя";
                    break;

                case 52:
                    message = "сумма транзакции inwmtranid не равна сумме переданной в теге запроса trans/amount";
                    break;

                case 53:
                    message = "прошло более 14 дней с момента совершения транзакции inwmtranid";
                    break;

                case 54:
                    message = "транзакция выполнена с кошельков сервиса PAYMER, вернуть ее данным интерфейсом нельзя";
                    break;

                case 103:
                    message = " \tтранзакция с таким значением поля w3s.request/trans/tranid уже выполнялась";
                    break;

                default:
                    message = null;
                    break;
            }

            // The default branch leaves message null, so every code without its own case ends up
            // here.
            if (String.IsNullOrEmpty(message))
            {
                if (String.IsNullOrEmpty(retDesc))
                {
                    return "сервер не передал описание ошибки";
                }
                else
                {
                    return retDesc;
                }
            }
            else
            {
                return message;
            }
        }
    }
}
