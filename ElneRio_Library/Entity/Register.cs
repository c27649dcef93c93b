/*
 * Holds one registration, the row that ValrovanDao.Share inserts into Register; every property is
 * Required, so DataAnnotations validation reports a null, empty or blank value with that
 * property's message.
 */
using System.ComponentModel.DataAnnotations;

namespace ElneRio_Library.Entity
{
    public class Register
    {
        [Required(ErrorMessage = "請填寫姓名")]
        public string Name { get; set; }
        [Required(ErrorMessage = "請填寫 Facebook 帳號")]
        public string Fbid { get; set; }
        [Required(ErrorMessage = "請填寫電話")]
        public string Phone { get; set; }
        [Required(ErrorMessage = "請填寫縣市")]
        public string City { get; set; }
        [Required(ErrorMessage = "請填寫鄉鎮市區")]
        public string CityArea { get; set; }
        [Required(ErrorMessage = "請填寫地址")]
        public string Address { get; set; }
        /// <summary>
        /// ChkConfirm is a string, so Required only checks that some non-blank value arrived, not
        /// which value it is.
        /// </summary>
        [Required(ErrorMessage = "請勾選同意活動辦法")]
        public string ChkConfirm { get; set; }
        [Required(ErrorMessage = "請選擇關鍵字")]
        public string Choice { get; set; }
    }
}
