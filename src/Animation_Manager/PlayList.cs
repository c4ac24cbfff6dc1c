namespace Animation_Manager
{
    //daty i godziny jednej pozycji listy odtwarzania odczytanej z drukarki (wypełnia ParsePlaylist)
    public class PlayList
    {
        public string DateFrom { get; set; }    //data od: rr-M-d
        public string DateTo { get; set; }      //data do: rr-M-d
        public string TimeFrom { get; set; }    //godzina rozpoczęcia: G:m:0
        public string TimeTo { get; set; }      //godzina zakończenia: G:m:0
    }
}
