/* Stand-in for the ERP XL's native ClaRUN runtime: AttachThreadToClarion has nothing to attach here. */
void AttachThreadToClarion(int param) { (void)param; }
