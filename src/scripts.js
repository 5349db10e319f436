// Scripts linked by the report pages; Visual.aspx calls none of its own.
