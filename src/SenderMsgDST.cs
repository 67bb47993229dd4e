namespace UPAN_WIN
{
    /// <summary>
    /// Example: 2500 bytes in 1200-byte blocks give block_counts 3 and byte_counts 100.
    /// </summary>
    internal class SenderMsgDST
    {
        // ID информационного сообщения (DST info) - устнавливается отправителем в функции и зависит от конкретной отправки
        public int info_ID = 0;

        // общее количество блоков данных предназначенных для передачи в данном сообщении
        public int block_counts = 0;

        // количество байтов в последнем блоке сообщения
        public int byte_counts = 0;

        public SenderMsgDST()
        {
        }
    }
}
