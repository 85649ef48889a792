namespace TordeNor {
    
    
    public partial class Examination_Registration_Senior {
    }
}
